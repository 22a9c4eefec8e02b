/*
 * Start.exe stands in for the practice program's menus: it logs in the user named by --user and
 * runs one command, which creates the part's real classes and sets them going.
 *   Start.exe [--user NAME] COMMAND [ARGS...]
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Start
{
	public static class Program
	{
		public const string DefaultUser = "ADMIN";

		private static readonly Dictionary<string, Func<string, string[], int>> Commands =
			new Dictionary<string, Func<string, string[], int>>
			{
				{ "daily-huddle", DailyHuddle },
			};

		[STAThread]
		public static int Main(string[] args)
		{
			List<string> rest = args.ToList();
			string user = DefaultUser;
			int u = rest.IndexOf("--user");
			if (u >= 0 && u + 1 < rest.Count)
			{
				user = rest[u + 1];
				rest.RemoveRange(u, 2);
			}
			Func<string, string[], int> command;
			if (rest.Count == 0 || !Commands.TryGetValue(rest[0], out command))
			{
				Console.Error.WriteLine("usage: Start.exe [--user NAME] COMMAND [ARGS...]; commands: " + string.Join(", ", Commands.Keys));
				return 2;
			}
			// An unknown user is not logged in and holds no rights; the parts' own checks then refuse.
			if (!Rallato.Shared.Legacy.Password.Login(user))
				Console.Error.WriteLine("unknown user: " + user);
			Application.EnableVisualStyles();
			return command(user, rest.Skip(1).ToArray());
		}

		/// <summary>daily-huddle [yyyy-MM-dd]: the Daily Huddle report run for the date, today when none is given.</summary>
		private static int DailyHuddle(string user, string[] args)
		{
			DateTime date = args.Length > 0 ? DateTime.ParseExact(args[0], "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture) : DateTime.Today;
			return RptDailyHuddle.DailyHuddleReport.Run(date) ? 0 : 1;
		}
	}
}
