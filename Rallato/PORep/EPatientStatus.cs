/*
 * Status of a patient in the family file. A patient of the practice is an active one.
 */
namespace Rallato.PORep
{
	public enum EPatientStatus
	{
		ACTIVE = 0,
		Patient = ACTIVE,
		Archived,
		deceased
	}

	/// <summary>Which patients a family-file query covers.</summary>
	public enum EPatientBase
	{
		Active = 0
	}
}
