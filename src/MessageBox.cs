/*
 * Shows an exception's message in an error box; within PDF_Cutter this name hides the WinForms
 * MessageBox.
 */
using System;
using System.Windows.Forms;
namespace PDF_Cutter
{
	public static class MessageBox
	{
		public static void ShowError(Exception exc)
		{
			System.Windows.Forms.MessageBox.Show(exc.Message,"Błąd",MessageBoxButtons.OK,MessageBoxIcon.Error);
		}
	}
}
