using System;
using System.Drawing;
using System.Windows.Forms;
namespace PDF_Cutter
{
	static class Program
	{
		/// <summary>
		/// Start zamiast głównego okna programu: PDF_Cutter.exe PLIK [STRONA [X Y W H [PODGLĄD_W PODGLĄD_H [JASNOŚĆ KONTRAST GAMMA]]]]
		/// STRONA 0 to obraz, 1 i więcej to strona PDF, zaznaczenie w układzie podglądu PODGLĄD_W x PODGLĄD_H.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			if(args.Length==0)
			{
				Console.WriteLine("PDF_Cutter.exe PLIK [STRONA [X Y W H [PODGLĄD_W PODGLĄD_H [JASNOŚĆ KONTRAST GAMMA]]]]");
				return;
			}
			int[] n={0,0,0,0,0,0,0,brig.BRIGHNESS,brig.CONTRAST,brig.GAMMA};
			for(int i=1;i<args.Length && i<=n.Length;i++) n[i-1]=int.Parse(args[i]);
			brig.BRIGHNESS=n[7];brig.CONTRAST=n[8];brig.GAMMA=n[9];
			Application.EnableVisualStyles();
			Application.Run(new DRUKUJ(args[0],new Rectangle(n[1],n[2],n[3],n[4]),new Size(n[5],n[6]),n[0]));
		}
	}
}
