/*
 * A patient's place in the family, stored as its number.
 */
namespace Rallato.POAssist
{
	public enum EFamilyPosition : short
	{
		HeadOfHouse,
		Spouse_NonHOH,
		Child,
		Other
	}
}
