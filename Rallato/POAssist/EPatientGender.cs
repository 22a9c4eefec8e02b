/*
 * A patient's gender, stored and written to questionnaires as its number.
 */
namespace Rallato.POAssist
{
	public enum EPatientGender : short
	{
		Unknown,
		Male,
		Female
	}
}
