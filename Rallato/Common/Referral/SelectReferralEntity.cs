/*
 * The search of the doctor/other referral sources: lists them by name and makes the caller's
 * entity the one picked.
 */
using System.Collections.Generic;
using Rallato.PORep.Referral;
using Rallato.Shared.Forms;

namespace Rallato.Common.Referral
{
	public static class SelectReferralEntity
	{
		/// <summary>Shows the search seeded with <paramref name="searchText"/>; a pick loads that source into <paramref name="entity"/>.</summary>
		public static void Launch(ref ReferredEntityBase entity, string searchText)
		{
			List<KeyValuePair<int, string>> entries = new List<KeyValuePair<int, string>>();
			foreach (ReferralRecord r in ReferralRecord.LoadAll())
				if (r.PatientId == 0)
					entries.Add(new KeyValuePair<int, string>(r.ReferralId, new ReferredEntityBase(r).Name_TLFM));
			int id = PickListForm.Pick("Select Referral", entries, searchText);
			if (id != 0)
				entity.Load(new ReferralRecord(id));
		}
	}
}
