/*
 * Starts the practice program's other programs from the program folder.
 */
using System.Diagnostics;

namespace Rallato.Shared.Nondb
{
	public static class RallatoLauncherFuncs
	{
		/// <summary>Starts <paramref name="exeName"/> from the program folder with the given arguments.</summary>
		public static void LaunchPelneroApp(string exeName, string arguments)
		{
			Process.Start(new ProcessStartInfo(RegFuncs.GetPelneroExePath() + exeName, arguments) { UseShellExecute = false });
		}
	}
}
