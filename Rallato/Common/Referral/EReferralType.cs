/*
 * Who referred a patient: another patient (ReferralFile) or a doctor/other source
 * (ReferralDoctorOther); stored as the byte ReferralActsRec.ReferralType.
 */
namespace Rallato.Common.Referral
{
	public enum EReferralType : byte
	{
		None,
		ReferralFile,
		ReferralDoctorOther
	}
}
