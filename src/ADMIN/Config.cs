/*
 * Keeps program settings as an INI file, config.ini, in the program folder, loaded once on first
 * access into a case-insensitive map from section to key to value. Reads go through ReadValue, and
 * the typed readers fall back to their default when the text does not parse. WriteValue changes
 * only the in-memory copy; WriteConfig must be called to store everything on disk.
 */
using System;
using System.Collections.Generic;
namespace ADMIN
{
	/// <summary>
	/// Ustawienia programu: plik INI (sekcje i klucze) obok programu, czytany przy pierwszym użyciu.
	/// </summary>
	public static class Config
	{
		/// <summary>
		/// Null until Sections first loads the file; from then on it is the only copy that reads
		/// and writes use.
		/// </summary>
		static Dictionary<string,Dictionary<string,string>> sections;
		
		static string FileName { get { return PROCKI.addFolderSeparator(PROCKI.myPath)+"config.ini"; } }
		
		static Dictionary<string,Dictionary<string,string>> Sections
		{
			get
			{
				// The file is read once per process, so later edits to config.ini on disk are not
				// seen until the program restarts.
				if(sections==null)
				{
					sections=new Dictionary<string,Dictionary<string,string>>(StringComparer.OrdinalIgnoreCase);
					Dictionary<string,string> current=null;
					// A missing file gives empty settings, so every read returns its default.
					string[] lines=System.IO.File.Exists(FileName) ? System.IO.File.ReadAllLines(FileName) : new string[0];
					foreach(string l in lines)
					{
						string line=l.Trim();
						int eq=line.IndexOf('=');
						// A "[name]" line starts a section through Section, which registers it
						// even when it stays empty. Key=value lines before any section, and lines
						// without '=', are skipped. Key and value are split at the first '=' and
						// not trimmed, and a repeated key keeps the last value.
						if(line.StartsWith("[") && line.EndsWith("]")) current=Section(line.Substring(1,line.Length-2));
						else if(current!=null && eq>=0) current[line.Substring(0,eq)]=line.Substring(eq+1);
					}
				}
				return sections;
			}
		}
		
		/// <summary>Sekcja do zapisu, tworzona gdy jej brak.</summary>
		static Dictionary<string,string> Section(string section)
		{
			// Going through Sections first makes sure the file is loaded before the new section is
			// added.
			if(!Sections.ContainsKey(section)) sections[section]=new Dictionary<string,string>(StringComparer.OrdinalIgnoreCase);
			return sections[section];
		}
		
		public static string ReadValue(string section, string key, string def)
		{
			Dictionary<string,string> s;
			string val;
			return Sections.TryGetValue(section,out s) && s.TryGetValue(key,out val) ? val : def;
		}
		
		public static bool ReadBoolValue(string section, string key, bool def)
		{
			bool val;
			// A missing key reads as "", which fails to parse and gives def; only "true" or
			// "false" in any letter case parse.
			return bool.TryParse(ReadValue(section,key,""),out val) ? val : def;
		}
		
		public static int ReadIntValue(string section, string key, int def)
		{
			int val;
			return int.TryParse(ReadValue(section,key,""),out val) ? val : def;
		}
		
		public static void WriteValue(string section, string key, object value)
		{
			// Invariant culture writes true as "True" and numbers without culture-specific
			// formatting, so ReadBoolValue and ReadIntValue can read them back.
			Section(section)[key]=Convert.ToString(value,System.Globalization.CultureInfo.InvariantCulture);
		}
		
		public static void WriteConfig()
		{
			var text=new System.Text.StringBuilder();
			foreach(var s in Sections)
			{
				text.AppendLine("["+s.Key+"]");
				foreach(var v in s.Value) text.AppendLine(v.Key+"="+v.Value);
			}
			// The whole file is rebuilt from memory, so lines the loader skipped are not written
			// back.
			System.IO.File.WriteAllText(FileName,text.ToString());
		}
	}
}
