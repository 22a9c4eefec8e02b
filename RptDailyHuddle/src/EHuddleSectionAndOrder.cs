/*
 * Lists the report's sections with explicit values 0 through 24, where each value is the section's
 * position from top to bottom, so ordering by value gives the display order.
 */
namespace RptDailyHuddle {
	///<summary>The order that the sections are displayed in, from top to bottom</summary>
	public enum EHuddleSectionAndOrder{
		/// <summary>
		/// Value 0 is the top section. Changing the display order means renumbering the members,
		/// because the values are the order.
		/// </summary>
		AppointmentsWithAppointmentNote=0,
		AppointmentsWithLabCase=1,
		AppointmentsWithSelectedStatus=2,
		AppointmentsWithSelectedType=3,
		PatientsWithMoreThan_MissedAppointments=4,
		PatientsWhoHaveMedicalAlerts=5,
		PatientsWhoHavePatientFamilyAlerts=6,
		PatientsWhoHaveNoteInFamilyFile=7,
		PatientsWithBirthdayWithin=8,
		NewPatients=9,
		PatientsWhoWereReferredToAnotherProviderAtPreviousAppointment=10,
		PatientsWhoHaveTreatmentPlans=11,
		PatientsWhoHaveUnscheduledOrBrokenAppointment=12,
		PatientsWhoHaveOverdueContinuingCareWithNoFutureAppointment=13,
		PatientsWhoHaveFamilyMemberWithNoFutureAppointment=14,
		PatientsWhoHaveConsentDate_ago=15,
		PatientsWhoHavePreviousQuestionnaireResponse_ago=16,
		PatientsWhoHaveNoEmailAddress=17,
		PatientsWhoDoNotHave_PhoneNum=18,
		PatientsWithInsuranceAndEligibilityStatusThatIsNotEligible=19,
		PatientsWhoHaveNoInsurance=20,
		PatientsWhoHaveAccountBalanceOver_Size=21,
		PatientsWhoHaveFamilyPaymentAgreementPastDue=22,
		PatientsWhoHaveGuarantorNoteInLedger=23,
		/// <summary>
		/// This is the bottom section at 24, so a section added after it would take 25.
		/// </summary>
		PatientsWhoHaveSelectedBillingType=24
	}
}
