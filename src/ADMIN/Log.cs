using System;
namespace ADMIN
{
	public static class Log
	{
		/// <summary>Dopisuje czas i wyjątek do pliku log.txt obok programu.</summary>
		public static void AddException(Exception exc)
		{
			System.IO.File.AppendAllText(PROCKI.addFolderSeparator(PROCKI.myPath)+"log.txt",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")+" "+exc+Environment.NewLine);
		}
	}
}
