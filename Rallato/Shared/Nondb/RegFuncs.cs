/*
 * The workstation's settings and folders. The database folder is RALLATO_DATA when set, else the
 * folder "data" under the current directory; settings come from Rallato.ini in that folder
 * ([SECTION] headers, KEY=value lines), a missing key giving the caller's default.
 */
using System;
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
