/*
 * The workstation's settings and folders. The database folder is RALLATO_DATA when set, else the
 * folder "data" under the current directory; settings come from Rallato.ini in that folder
 * ([SECTION] headers, KEY=value lines), a missing key giving the caller's default.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Rallato.Shared.Nondb
{
	public static class RegFuncs
	{
		/// <summary>Folder of the practice database, ending with a separator.</summary>
		public static string GetDatabasePath()
		{
			string path = Environment.GetEnvironmentVariable("RALLATO_DATA");
			if (string.IsNullOrEmpty(path))
				path = Path.Combine(Directory.GetCurrentDirectory(), "data");
			return WithSeparator(Path.GetFullPath(path));
		}

		/// <summary>Folder of the program files (where this library is installed), ending with a separator.</summary>
		public static string GetPelneroExePath()
		{
			return WithSeparator(Path.GetDirectoryName(typeof(RegFuncs).Assembly.Location));
		}

		/// <summary>A setting of Rallato.ini; the default when it is missing. Never null.</summary>
		public static string GetInfString(string section, string key, string defaultValue)
		{
			string file = GetDatabasePath() + "Rallato.ini";
			if (File.Exists(file))
			{
				bool inSection = false;
				foreach (string raw in File.ReadAllLines(file))
				{
					string line = raw.Trim();
					if (line.StartsWith("[") && line.EndsWith("]"))
						inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
					else if (inSection && line.Contains("="))
					{
						int eq = line.IndexOf('=');
						if (string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
							return line.Substring(eq + 1).Trim();
					}
				}
			}
			return defaultValue ?? "";
		}

		/// <summary>Writes a setting into Rallato.ini: its line is replaced, else added at the end of its
		/// section, else the section is added at the end of the file.</summary>
		public static void WriteInfString(string section, string key, string value)
		{
			string file = GetDatabasePath() + "Rallato.ini";
			List<string> lines = File.Exists(file) ? new List<string>(File.ReadAllLines(file)) : new List<string>();
			int end = -1;
			for (int i = 0; i < lines.Count; i++)
			{
				string line = lines[i].Trim();
				if (line.StartsWith("[") && line.EndsWith("]"))
				{
					if (end >= 0)
						break;
					if (string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase))
						end = i + 1;
				}
				else if (end >= 0 && line.Length > 0)
				{
					int eq = line.IndexOf('=');
					if (eq >= 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
					{
						lines[i] = key + "=" + value;
						File.WriteAllLines(file, lines.ToArray());
						return;
					}
					end = i + 1;
				}
			}
			if (end < 0)
			{
				lines.Add("[" + section + "]");
				end = lines.Count;
			}
			lines.Insert(end, key + "=" + value);
			File.WriteAllLines(file, lines.ToArray());
		}

		/// <summary>A whole-number setting of Rallato.ini; the default when it is missing or not a number.</summary>
		public static int GetAppSettingsInt(string section, string key, int defaultValue)
		{
			int value;
			return int.TryParse(GetInfString(section, key, null), out value) ? value : defaultValue;
		}

		private static string WithSeparator(string path)
		{
			return path.EndsWith(Path.DirectorySeparatorChar.ToString()) ? path : path + Path.DirectorySeparatorChar;
		}
	}
}
