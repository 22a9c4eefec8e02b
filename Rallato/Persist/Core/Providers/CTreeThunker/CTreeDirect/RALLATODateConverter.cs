/*
 * The legacy numeric date of the c-tree tables: yyyymmdd as a whole number, 0 for no date.
 */
using System;

namespace Rallato.Persist.Core.Providers.CTreeThunker.CTreeDirect
{
	public static class RALLATODateConverter
	{
		public static int ToRallatoDate(DateTime date)
		{
			return date == DateTime.MinValue ? 0 : date.Year * 10000 + date.Month * 100 + date.Day;
		}
	}
}
