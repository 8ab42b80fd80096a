/*
 * Holds the program folder and a helper that restores each form's size and saves it again when the
 * form closes.
 */
using System;
using System.Windows.Forms;
namespace ADMIN
{
	public static class PROCKI
	{
		/// <summary>Folder programu.</summary>
		public static string myPath=AppDomain.CurrentDomain.BaseDirectory;
		
		public static string addFolderSeparator(string folder)
		{
			// Appends the separator only when it is missing, so "C:\App" and "C:\App\" both give
			// "C:\App\".
			if(!folder.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString())) folder+=System.IO.Path.DirectorySeparatorChar;
			return folder;
		}
		
		/// <summary>Przywraca rozmiar okna zapisany w Config i zapisuje go przy zamknięciu okna.</summary>
		public static void loadFormSize(Form form)
		{
			// The section is the form's Name, so two forms with the same Name share one saved
			// size; the current size is the default.
			int w=Config.ReadIntValue(form.Name,"Width",form.Width);
			int h=Config.ReadIntValue(form.Name,"Height",form.Height);
			form.Size=new System.Drawing.Size(w,h);
			// Size is written on close and the whole config file is saved immediately.
			form.FormClosed+=delegate
			{
				Config.WriteValue(form.Name,"Width",form.Width);
				Config.WriteValue(form.Name,"Height",form.Height);
				Config.WriteConfig();
			};
		}
	}
}
