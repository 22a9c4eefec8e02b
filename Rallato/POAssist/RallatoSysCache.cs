/*
 * Records every part of the program reads and none changes while it runs, loaded on first use and
 * kept for the life of the process.
 */
using Rallato.PORep.Practice;

namespace Rallato.POAssist
{
	public static class RallatoSysCache
	{
		private static Practice s_Practice;

		public static Practice Practice
		{
			get
			{
				if (s_Practice == null)
					s_Practice = new Practice(new PracticeRecord());
				return s_Practice;
			}
		}
	}
}
