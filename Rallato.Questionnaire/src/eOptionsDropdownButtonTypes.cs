/*
 * Which options menu the Update Patient Info form's Options button shows for the selected row.
 */
namespace Rallato.Questionnaire
{
	public enum eOptionsDropdownButtonTypes
	{
		Referral,
		SpouseRespParty,
		Employer,
		Insurance,
		InsuranceBrief,
		Notes
	}
}
