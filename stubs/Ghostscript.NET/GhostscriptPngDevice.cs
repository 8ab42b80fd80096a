// Stand-in for the Ghostscript.NET package (not served by the NuGet registry here): only the members
// that the print dialog calls; Process() renders for real by running Debian's gs found on PATH.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
namespace Ghostscript.NET
{
	public enum GhostscriptPngDeviceType { Png16m }
	public enum GhostscriptImageDeviceAlphaBits { V_2=2 }
	public class GhostscriptImageDeviceResolution
	{
		public int X, Y;
		public GhostscriptImageDeviceResolution(int x, int y) { X=x; Y=y; }
	}
	public class GhostscriptPdfPages
	{
		public int FirstPage, LastPage;
	}
	public static class GhostscriptVersionInfo
	{
		internal static string Executable
		{
			get
			{
				return (Environment.GetEnvironmentVariable("PATH") ?? "").Split(System.IO.Path.PathSeparator)
					.Where(dir => dir.Length>0).Select(dir => System.IO.Path.Combine(dir,"gs")).FirstOrDefault(System.IO.File.Exists);
			}
		}
		/// <summary>
		/// Installed here means a file named gs in some PATH folder, unlike Ghostscript.NET, which
		/// looks for an installed Ghostscript library.
		/// </summary>
		public static bool IsGhostscriptInstalled { get { return Executable!=null; } }
	}
	public class GhostscriptPngDevice
	{
		GhostscriptPngDeviceType type;
		public GhostscriptImageDeviceAlphaBits GraphicsAlphaBits=GhostscriptImageDeviceAlphaBits.V_2;
		public GhostscriptImageDeviceAlphaBits TextAlphaBits=GhostscriptImageDeviceAlphaBits.V_2;
		public Color BackgroundColor=Color.White;
		public GhostscriptImageDeviceResolution ResolutionXY=new GhostscriptImageDeviceResolution(72,72);
		public List<string> InputFiles=new List<string>();
		public GhostscriptPdfPages Pdf=new GhostscriptPdfPages();
		public List<string> CustomSwitches=new List<string>();
		public string OutputPath;
		public GhostscriptPngDevice(GhostscriptPngDeviceType _type) { type=_type; }
		public void Process()
		{
			string gs=GhostscriptVersionInfo.Executable;
			if(gs==null) throw new InvalidOperationException("Ghostscript (gs) not found on PATH");
			var args=new List<string> { "-q", "-dSAFER", "-dBATCH", "-dNOPAUSE", "-sDEVICE="+type.ToString().ToLower(),
				"-r"+ResolutionXY.X+"x"+ResolutionXY.Y, "-dGraphicsAlphaBits="+(int)GraphicsAlphaBits, "-dTextAlphaBits="+(int)TextAlphaBits,
				string.Format("-dBackgroundColor=16#{0:X2}{1:X2}{2:X2}",BackgroundColor.R,BackgroundColor.G,BackgroundColor.B) };
			if(Pdf.FirstPage>0) args.Add("-dFirstPage="+Pdf.FirstPage);
			if(Pdf.LastPage>0) args.Add("-dLastPage="+Pdf.LastPage);
			args.AddRange(CustomSwitches);
			args.Add("-sOutputFile="+OutputPath);
			args.AddRange(InputFiles);
			// Runs the gs program with the settings as quoted switches, where Ghostscript.NET
			// calls Ghostscript in process; a nonzero exit becomes an InvalidOperationException
			// with gs's error output.
			var psi=new System.Diagnostics.ProcessStartInfo(gs,string.Join(" ",args.Select(a => "\""+a.Replace("\"","\\\"")+"\"")));
			psi.UseShellExecute=false; psi.RedirectStandardError=true;
			using(var p=System.Diagnostics.Process.Start(psi))
			{
				string err=p.StandardError.ReadToEnd();
				p.WaitForExit();
				if(p.ExitCode!=0) throw new InvalidOperationException("gs failed ("+p.ExitCode+"): "+err);
			}
		}
	}
}
