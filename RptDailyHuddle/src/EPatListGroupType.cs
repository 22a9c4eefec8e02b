/*
 * Names the layouts a patient list can take, numbered from 1 upward, so FiveColumns is 5 and
 * TwoColumnFirstRight is 8.
 */
namespace RptDailyHuddle {
	public enum EPatListGroupType :int{
		OneColumnLeft=1,
		TwoColumnBothCenteredShort,
		ThreeColumns,
		TwoColumnFirstCentered,
		FiveColumns,
		TwoColumnBothLeft,
		TwoColumnBothLeftWithNotes,
		TwoColumnFirstRight
	}
}
