/*
 * Gives the three states of a patient's payment agreement, each with an explicit value.
 */
namespace RptDailyHuddle {
	public enum EPaymentAgreementState{
		Unknown=120,
		NoAgreement=121,
		HasAgreement=212
	}
}
