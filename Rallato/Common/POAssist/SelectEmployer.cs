/*
 * The employer search: lists the family file's employers ("Name, City") and makes the caller's
 * Employer the one picked.
 */
using System.Collections.Generic;
using Rallato.POAssist;
using Rallato.PORep.FamilyFile;
using Rallato.Shared.Forms;

namespace Rallato.Common.POAssist
{
	public static class SelectEmployer
	{
		/// <summary>Shows the search seeded with <paramref name="searchName"/>; a pick loads that employer into <paramref name="employer"/>.</summary>
		public static void Launch(ref Employer employer, string searchName)
		{
			List<KeyValuePair<int, string>> entries = new List<KeyValuePair<int, string>>();
			foreach (EmployerRecord r in EmployerRecord.LoadAll())
				entries.Add(new KeyValuePair<int, string>(r.EmployerId, string.IsNullOrEmpty(r.City) ? r.Name : r.Name + ", " + r.City));
			int id = PickListForm.Pick("Select Employer", entries, searchName);
			if (id != 0)
				employer.Load(id);
		}
	}
}
