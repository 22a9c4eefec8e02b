/*
 * The insurance plan search: lists the dental or the medical plans ("Company, Group") as the search
 * flavour asks and makes the caller's carrier the one picked.
 */
using System.Collections.Generic;
using Rallato.POAssist.Insurance;
using Rallato.PORep.Insurance;
using Rallato.Shared.Forms;

namespace Rallato.Common.POAssist
{
	public static class SelectInsuranceCarrier
	{
		/// <summary>Shows the search seeded with <paramref name="planName"/>; a pick loads that plan into <paramref name="carrier"/>.</summary>
		public static void Launch(ref InsuranceCarrier carrier, EInsuranceFindFlavor flavor, string planName)
		{
			bool medical = flavor == EInsuranceFindFlavor.InsureType_Medical || flavor == EInsuranceFindFlavor.OurAddress_Medical;
			List<KeyValuePair<int, string>> entries = new List<KeyValuePair<int, string>>();
			foreach (CarrierRecord r in CarrierRecord.LoadAll())
				if (r.Medical == medical)
					entries.Add(new KeyValuePair<int, string>(r.CarrierId, string.IsNullOrEmpty(r.GroupNum) ? r.CompanyName : r.CompanyName + ", " + r.GroupNum));
			int id = PickListForm.Pick(medical ? "Select Medical Insurance Plan" : "Select Dental Insurance Plan", entries, planName);
			if (id != 0)
				carrier.Load(id);
		}
	}
}
