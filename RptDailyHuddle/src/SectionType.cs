/*
 * Names the summary section kinds, numbered 1 through 5 in declared order, with the dentist kinds
 * before the hygienist kinds.
 */
namespace RptDailyHuddle {
	public enum SectionType{
		DentistProduction=1,
		DentistNewPatients,
		DentistScheduling,
		HygienistProduction,
		HygienistScheduling
	}
}
