/*
 * A patient's status in the family file.
 */
namespace Rallato.PORep
{
	public enum EPatientStatus
	{
		Patient,
		ACTIVE,
		Archived,
		deceased
	}
}
