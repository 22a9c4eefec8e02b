/*
 * Answers whether a patient's insurance is eligible on a day, from the patient's latest
 * eligibility check requested on or before that day.
 */
using System;
using Rallato.PORep.Production;

namespace Rallato.POAssist.Insurance
{
	public static class EligibilityStatus
	{
		/// <summary>
		/// UNKNOWN without a check, NOT_VERIFIED when the carrier has not verified the latest one,
		/// CURRENT when its coverage runs through <paramref name="asOfDate"/>, PAST when it ran out
		/// before. Fills the request and expiration dates of that check (MinValue without one).
		/// </summary>
		public static EligibilityEnums.EligibilityCurrentStatus IsPatientEligible(int patientId, ref DateTime requestedDate, ref DateTime expirationDate, DateTime asOfDate)
		{
			requestedDate = DateTime.MinValue;
			expirationDate = DateTime.MinValue;
			foreach (EligibilityRecord check in EligibilityRecord.SelectByPatId(patientId))
			{
				if (check.RequestedDate > asOfDate)
					continue;
				requestedDate = check.RequestedDate;
				expirationDate = check.ExpirationDate;
				if (!check.Verified)
					return EligibilityEnums.EligibilityCurrentStatus.NOT_VERIFIED;
				return check.ExpirationDate >= asOfDate ? EligibilityEnums.EligibilityCurrentStatus.CURRENT : EligibilityEnums.EligibilityCurrentStatus.PAST;
			}
			return EligibilityEnums.EligibilityCurrentStatus.UNKNOWN;
		}
	}
}
