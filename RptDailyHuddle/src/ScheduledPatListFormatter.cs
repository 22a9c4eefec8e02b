/*
 * Turns the patients and appointments already loaded into DatabaseData into the three tables of a
 * ScheduledPatListDataSet that the huddle report prints. MainData gets one heading row,
 * BoxSectionData gets one header row per checked section, and RowData gets one detail row per
 * listed appointment. All the work runs from the constructor: the heading row is written first,
 * then each checked section, in its saved order, gets a header row and its detail rows, and both
 * share that section's GroupId. For each section a patient is tested against flags already set on
 * PatientData, and the qualifying appointments on the chosen day or days go into one shared list,
 * which is sorted and written out. The section enum value picks the layout, title, column
 * headings, cell values and note, so every per-section switch must stay in step with the others
 * and with the title array.
 */
using System;
using System.Data;
using Rallato.Shared.Nondb;
using Rallato.Customizer;
using PORep;

using Rallato.AssistantData;
using Rallato.Persist;
using Rallato.ReportBase;

using RptDailyHuddle.Properties;

namespace RptDailyHuddle
{
    /// <summary>
    /// Holds the dataset and a reusable appointment buffer while the constructor fills them; the
    /// finished tables are read afterwards through m_scheduledPatListDataSet.
    /// </summary>
    public class ScheduledPatListFormatter
    {
        /// <summary>
        /// These three tables are looked up by name in FormatAllData before any row is written, and
        /// they stay null until then.
        /// </summary>
        DataTable m_mainDataTable;
        /// <summary>
        /// Holds one header row per printed section. m_rowData holds one detail row per
        /// appointment, and both carry GroupId so detail rows can be grouped under their header.
        /// </summary>
        DataTable m_boxSectionData;
        DataTable m_rowData;
        ScheduledPatListData m_schedPatListData;
        /// <summary>
        /// Reused for every section: FormatBoxSection clears it, fills it with that section's
        /// appointments, sorts it and writes it out, so it only ever holds one section's
        /// appointments at a time.
        /// </summary>
        AllAppointments m_AppointmentsForOneSection;

        /// <summary>
        /// The constructor fills this completely; callers can read the finished tables but cannot
        /// replace the set.
        /// </summary>
        public ScheduledPatListDataSet m_scheduledPatListDataSet
        {
            get;
            private set;
        }
        DatabaseData m_databaseData;

        /// <summary>
        /// Same object as databaseData.m_filterOptions. It supplies the checked sections and their
        /// order, the day choice, and the numbers that go into the titles.
        /// </summary>
        HuddleOptions m_filterOptions;

        /// <summary>
        /// Titles are indexed by the integer value of EHuddleSectionAndOrder, so entry N must
        /// describe the section whose value is N. GetDiscriptionTitle fills the {0} placeholders of
        /// entries 4, 8, 15, 16, 18 and 21 from the filter options.
        /// </summary>
        public string[] m_reportSectionsAndOrderText = new string[] { 
                "Appointments with an Appointment Note", //0
                "Appointments with a Lab Case", //1
                "Appointments with a selected Appointment Status", //2
                "Appointments with a selected Appointment Type", //3
                "Patients with {0} or more Missed Appointments", //4 
                "Patients who have Medical Alerts", //5
                "Patients who have Patient/Family Alerts", //6
                "Patients who have a Note in the Family File", //7
                "Patients with a Birthday within {0}", //8
                "New Patients", //9
                "Patients who were Referred TO another provider at previous appointment", //10
                "Patients who have a Treatment Plan", //11
                "Patients who have an Unscheduled or Broken Appointment", //12
                "Patients who have overdue Continuing Care with No Future Appointment", //13
                "Patients who have a Family Member with No Future Appointment", //14
                "Patients who have a Consent Date that is more than {0} ago", //15                         
                "Patients who have previous Questionnaire Response that is more than {0} ago", //16        
                "Patients who have No Email Address", //17
                "Patients who do not have a {0} Phone Number", //18
                "Patients with insurance and an Eligibility Status that is not \"Eligible\"", //19
                "Patients who have No Insurance", //20
                "Patients who have an Account Balance over ${0}", //21
                "Patients who have a family Payment Agreement Past Due", //22
                "Patients who have a Guarantor Note in Ledger", //23
                "Patients who have a selected Billing Type" //24
            }; 

        /// <summary>
        /// Builds the whole report data right away, so m_scheduledPatListDataSet is complete when
        /// construction returns. The option and buffer fields must be assigned before FormatAllData
        /// runs, because every formatting step reads them.
        /// </summary>
        public ScheduledPatListFormatter(DatabaseData databaseData)
        {
            m_databaseData = databaseData;
            m_filterOptions = databaseData.m_filterOptions;
            m_scheduledPatListDataSet = new ScheduledPatListDataSet();
            m_schedPatListData = new ScheduledPatListData(m_databaseData);  
            m_AppointmentsForOneSection = new AllAppointments();

            FormatAllData();
        }

        void FormatAllData()
        {
            // The names must match tables defined in ScheduledPatListDataSet. DataTableCollection
            // returns null for an unknown name, and the first NewRow call on that table would then
            // throw.
            m_mainDataTable = m_scheduledPatListDataSet.Tables["MainData"];
            m_boxSectionData = m_scheduledPatListDataSet.Tables["BoxSectionData"];
            m_rowData = m_scheduledPatListDataSet.Tables["RowData"];

            FormatMainData();

            FormatGroups();
        }

        void FormatMainData()
        {
            // MainData gets exactly one row: the report heading for the huddle date, written with
            // the full weekday name, the full month name, a two-digit day and a four-digit year.
            DataRow row = m_mainDataTable.NewRow();
            row["ReportDate"] = "Appointments for " + DateUtilities.DateToString(m_databaseData.m_huddleDate, "dddd, MMMM dd, yyyy");


            m_mainDataTable.Rows.Add(row);       
        }

        void FormatGroups()
        {
            // Section numbers start at 1 and only advance for checked sections, so the printed
            // numbers stay consecutive. If the saved order has five sections and only the first,
            // third and fifth are checked, they get numbers 1, 2 and 3.
            int sectionId=1;
            int i;
            EPatListGroupType groupType = EPatListGroupType.TwoColumnBothLeft;
            EHuddleSectionAndOrder section = EHuddleSectionAndOrder.AppointmentsWithAppointmentNote;
        
            // SectionsAndOrderSavedOrder and SectionsAndOrderCheckState are parallel lists read
            // with the same index, so the check-state list must be at least as long as the saved
            // order.
            for (i = 0; i < m_filterOptions.SectionsAndOrderSavedOrder.Count; i++)
            {              
                section = m_filterOptions.SectionsAndOrderSavedOrder[i];

                if (m_filterOptions.SectionsAndOrderCheckState[i])
                {
                    // The layout follows the section type, not its position, so a section keeps
                    // its layout wherever the user places it in the order.
                    groupType = GetGroupType(section);
                    FormatBoxSection(sectionId, groupType, section);
                    sectionId++; 
                }
            }
        }

        /// <summary>
        /// Maps each section to the layout that is stored as an integer in the GroupType column of
        /// both header and detail rows; a value without a case falls back to TwoColumnBothLeft. The
        /// four sections that carry real note text use TwoColumnBothLeftWithNotes, the phone
        /// section uses FiveColumns, and the two money sections with a last-payment date use
        /// ThreeColumns, matching how many cells GetColumnData fills for them.
        /// </summary>
        EPatListGroupType GetGroupType(EHuddleSectionAndOrder section)
        {
            EPatListGroupType groupType = EPatListGroupType.TwoColumnBothLeft;

            switch (section)
            {
                case EHuddleSectionAndOrder.AppointmentsWithAppointmentNote:
                    groupType = EPatListGroupType.TwoColumnBothLeftWithNotes;   //0
                    break;
                case EHuddleSectionAndOrder.AppointmentsWithLabCase:
                    groupType = EPatListGroupType.TwoColumnBothLeft;    //1
                    break;
                case EHuddleSectionAndOrder.AppointmentsWithSelectedStatus:
                    groupType = EPatListGroupType.TwoColumnBothLeft;    //2
                    break;
                case EHuddleSectionAndOrder.AppointmentsWithSelectedType:
                    groupType = EPatListGroupType.TwoColumnBothLeft;    //3
                    break;
                case EHuddleSectionAndOrder.PatientsWithMoreThan_MissedAppointments:
                    groupType = EPatListGroupType.TwoColumnBothCenteredShort;   //4
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveMedicalAlerts:
                    groupType = EPatListGroupType.TwoColumnBothLeftWithNotes;   //5                                       
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHavePatientFamilyAlerts:
                    groupType = EPatListGroupType.TwoColumnBothCenteredShort;   //6
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveNoteInFamilyFile:
                    groupType = EPatListGroupType.TwoColumnBothLeftWithNotes;   //7
                    break;
                case EHuddleSectionAndOrder.PatientsWithBirthdayWithin:
                    groupType = EPatListGroupType.TwoColumnFirstCentered;   //8 
                    break;
                case EHuddleSectionAndOrder.NewPatients:
                    groupType = EPatListGroupType.TwoColumnFirstCentered;   //9
                    break;
                case EHuddleSectionAndOrder.PatientsWhoWereReferredToAnotherProviderAtPreviousAppointment:
                    groupType = EPatListGroupType.TwoColumnFirstCentered;   //10
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveTreatmentPlans:
                    groupType = EPatListGroupType.TwoColumnFirstRight;     //11
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveUnscheduledOrBrokenAppointment:
                    groupType = EPatListGroupType.TwoColumnFirstCentered;   //12
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveOverdueContinuingCareWithNoFutureAppointment:
                    groupType = EPatListGroupType.OneColumnLeft;    //13
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveFamilyMemberWithNoFutureAppointment:
                    groupType = EPatListGroupType.TwoColumnFirstCentered;   //14 
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveConsentDate_ago:
                    groupType = EPatListGroupType.TwoColumnFirstCentered;   //15
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHavePreviousQuestionnaireResponse_ago:
                    groupType = EPatListGroupType.TwoColumnFirstCentered;   //16
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveNoEmailAddress:
                    groupType = EPatListGroupType.TwoColumnBothLeft;    //17
                    break;
                case EHuddleSectionAndOrder.PatientsWhoDoNotHave_PhoneNum:
                    groupType = EPatListGroupType.FiveColumns;  //18
                    break;
                case EHuddleSectionAndOrder.PatientsWithInsuranceAndEligibilityStatusThatIsNotEligible:
                    groupType = EPatListGroupType.TwoColumnBothCenteredShort;   //19
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveNoInsurance:
                    groupType = EPatListGroupType.TwoColumnBothLeft;    //20
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveAccountBalanceOver_Size:
                    groupType = EPatListGroupType.ThreeColumns;   //21
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveFamilyPaymentAgreementPastDue:
                    groupType = EPatListGroupType.ThreeColumns; //22
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveGuarantorNoteInLedger:
                    groupType = EPatListGroupType.TwoColumnBothLeftWithNotes;   //23
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveSelectedBillingType:
                    groupType = EPatListGroupType.TwoColumnBothLeft;    //24
                    break;
            }

            return groupType;
        }

        /// <summary>
        /// Writes one section: first its header row, then one detail row per collected appointment,
        /// all tagged with the same GroupId so the report can place the detail rows under their
        /// header.
        /// </summary>
        void FormatBoxSection(int GroupId, EPatListGroupType GroupType, EHuddleSectionAndOrder section)
        {
            DataRow row = m_boxSectionData.NewRow();
            row["GroupType"] = (int)GroupType;
            row["Discription"] = GetDiscriptionTitle(section);
            // The section number is only shown when the summary option is on. Otherwise the column
            // gets an empty string rather than being left null.
            if (m_databaseData.m_filterOptions.ScheduledPatientSummary)
            {
                row["SectionNumber"] = GroupId.ToString();
            }
            else
            {
                row["SectionNumber"] = "";
            }
            // These four headings are the same for every section; only Column1 to Column3 change
            // with the section.
            row["ApptDate"] = "Appt Date/Time";
            row["Provider"] = "Prov/Op";
            row["Patient"] = "Patient";
            row["ChartNum"] = "Chart #";
            row["Column1"] = GetColumn1Name(section);
            row["Column2"] = GetColumn2Name(section);
            row["Column3"] = GetColumn3Name(section);
            row["GroupId"] = GroupId;

            m_boxSectionData.Rows.Add(row);

            // Clear is required because the shared list still holds the previous section's
            // appointments; without it those rows would be repeated under this heading.
            m_AppointmentsForOneSection.AppointmentList.Clear();
            // Each patient is tested once for the section as a whole, then AddPatient picks which
            // of that patient's appointments to show.
            foreach (PatientData patient in m_databaseData.m_allPatients.m_patientDataCollection)
            {
                if (IncludePatientInRow(patient, section))
                {
                    AddPatient(patient, GroupId, GroupType, section);
                }
            }

            // The sort runs across all patients of the section, so rows follow the order
            // AllAppointments.Sort leaves rather than the order of the patient collection.
            m_AppointmentsForOneSection.Sort();

            foreach (AppointmentData apptData in m_AppointmentsForOneSection.AppointmentList)
            {
                // Each appointment carries its own patient, so the row is built from m_patientData
                // rather than from the patient loop above.
                FormatRow(apptData.m_patientData, apptData, GroupId, GroupType, section);
            }                       

        }

        /// <summary>
        /// Passes each of the patient's appointments to IncludeAppointmentInRow together with a
        /// count of how many were already accepted; that count is what limits most sections to one
        /// row per patient.
        /// </summary>
        void AddPatient(PatientData patient, int GroupId, EPatListGroupType GroupType, EHuddleSectionAndOrder section)
        {
            int apptNum = 0;

            foreach (AppointmentData apptData in patient.ApptDataList)
            {
                if (IncludeAppointmentInRow(apptData, section, apptNum))
                {                  
                    m_AppointmentsForOneSection.AddAppointment(apptData);
                    // The count only rises for accepted appointments, so an appointment rejected
                    // for being on another day does not use up the patient's first slot.
                    apptNum++;
                }

            }
        }

        /// <summary>
        /// Fills up to five cell strings for one detail row according to the section; any cell a
        /// section does not set keeps the value ColumnData was created with. Each case must agree
        /// with the headings from GetColumn1Name to GetColumn3Name and with the layout chosen in
        /// GetGroupType.
        /// </summary>
        ColumnData GetColumnData(PatientData patient, AppointmentData apptData, EHuddleSectionAndOrder section)
        {
            ColumnData columnData = new ColumnData();
            string remarkText="";

            switch (section)
            {
                case EHuddleSectionAndOrder.AppointmentsWithAppointmentNote:
                    // The status is shown by its name, looked up through DatabaseData, with the
                    // appointment reason beside it. The medical alert, family-file note, no-email,
                    // no-insurance and guarantor-note sections reuse this same pair.
                    columnData.column1 = m_databaseData.GetAppointmentStatusName(apptData.m_appointmentRecord.Status);
                    columnData.column2 = apptData.m_appointmentRecord.AppointReason;
                    break;
                case EHuddleSectionAndOrder.AppointmentsWithLabCase:
                    columnData.column1 = apptData.m_LabCaseStatus;
                    columnData.column2 = apptData.m_appointmentRecord.AppointReason;
                    break;
                case EHuddleSectionAndOrder.AppointmentsWithSelectedStatus:
                    columnData.column1 = m_databaseData.GetAppointmentStatusName(apptData.m_appointmentRecord.Status);
                    columnData.column2 = apptData.m_appointmentRecord.AppointReason;
                    break;
                case EHuddleSectionAndOrder.AppointmentsWithSelectedType:
                    columnData.column1 = m_databaseData.AppointmentTypeDiscription(apptData.m_appointmentRecord.ApptType);
                    columnData.column2 = apptData.m_appointmentRecord.AppointReason;
                    break;
                case EHuddleSectionAndOrder.PatientsWithMoreThan_MissedAppointments:
                    columnData.column1 = patient.m_patientRecord.MissedAppt.ToString();
                    // DateTime.MinValue marks that no last missed date is on record, and it is
                    // shown as a blank cell instead of a date.
                    columnData.column2 = patient.m_patientRecord.LastMissedAppt == DateTime.MinValue
                                            ? "" : DateUtilities.DateToString(patient.m_patientRecord.LastMissedAppt);
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveMedicalAlerts:
                    columnData.column1 = m_databaseData.GetAppointmentStatusName(apptData.m_appointmentRecord.Status);
                    columnData.column2 = apptData.m_appointmentRecord.AppointReason;
                    break;
                // Column 1 counts the patient's own alerts and column 2 the guarantor's, matching
                // the '# of Pat Alerts' and '# of Fam Alerts' headings.
                case EHuddleSectionAndOrder.PatientsWhoHavePatientFamilyAlerts:
                    columnData.column1 = patient.NumPatientAlerts.ToString();    //this patient's alerts
                    columnData.column2 = patient.NumGuarAlerts.ToString();
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveNoteInFamilyFile:
                    columnData.column1 = m_databaseData.GetAppointmentStatusName(apptData.m_appointmentRecord.Status);
                    columnData.column2 = apptData.m_appointmentRecord.AppointReason;
                    break;
                case EHuddleSectionAndOrder.PatientsWithBirthdayWithin:
                    columnData.column1 = "";
                    // Without a patient record the cell stays empty. The age is measured from
                    // today, not from the huddle date: DateTimeDifference fills days, months and
                    // years through ref parameters, and only years is shown, so a 42-year
                    // difference prints as the MM/dd birthday followed by ' - 42'.
                    if (patient.m_patientRecord != null)
                    {
                        int days = 0, months = 0, years = 0;
                        DateUtilities.DateTimeDifference(DateTime.Today, patient.m_patientRecord.BirthDate,
                        ref days, ref months, ref years);

                        columnData.column1 = string.Format("{0} - {1}",
                            DateUtilities.DateToString(patient.m_patientRecord.BirthDate, "MM/dd"), years.ToString());
                    }
                    columnData.column2 = apptData.m_appointmentRecord.AppointReason;
                    break;
                case EHuddleSectionAndOrder.NewPatients:
                    // 'Yes' answers the 'In Family File?' heading and needs both a patient record
                    // and a non-zero PatientId; a missing record or an id of 0 gives 'No'.
                    if ((patient.m_patientRecord != null) && (patient.m_patientRecord.PatientId != 0))
                    {
                        columnData.column1 = "Yes";
                    }
                    else
                    {
                        columnData.column1 = "No";
                    }
                    columnData.column2 = apptData.m_appointmentRecord.AppointReason;
                    break;
                case EHuddleSectionAndOrder.PatientsWhoWereReferredToAnotherProviderAtPreviousAppointment:
                    // ReferredDate returns the date text and hands back the remark through its out
                    // parameter, and that remark fills the 'Referred TO' column.
                    columnData.column1 = patient.ReferredDate(out remarkText);
                    columnData.column2 = remarkText;
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveTreatmentPlans:
                    columnData.column1 = Utilities.GetMoneyString(patient.m_totalAmountTP_procedures, true);   //total Treatment Plan amount
                    columnData.column2 = apptData.m_appointmentRecord.AppointReason;
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveUnscheduledOrBrokenAppointment:
                    columnData.column1 = patient.m_numUnscheduledOrBrokenAppointments.ToString();   //count of Unscheduled and Broken Appointments
                    columnData.column2 = apptData.m_appointmentRecord.AppointReason;
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveOverdueContinuingCareWithNoFutureAppointment:
                    // Only the first cell is set, because this section uses the OneColumnLeft
                    // layout where the continuing care types take the row on their own.
                    columnData.column1 = patient.m_CCTypes;
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveFamilyMemberWithNoFutureAppointment:
                    columnData.column1 = patient.m_numPatientsInFamily.ToString();
                    columnData.column2 = apptData.m_appointmentRecord.AppointReason;
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveConsentDate_ago:
                    // Shows the stored consent date only; the test of how old it must be happens
                    // earlier, when the m_TaHasConsentDateOld flag is set.
                    columnData.column1 = Utilities.GetDateString(patient.m_patientRecord.ConsentDate);
                    columnData.column2 = apptData.m_appointmentRecord.AppointReason;
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHavePreviousQuestionnaireResponse_ago:
                    // The questionnaire date and form name come from fields on PatientData rather
                    // than from the appointment.
                    columnData.column1 = Utilities.GetDateString(patient.m_TaQuestionnaireResponseDate);
                    columnData.column2 = patient.m_TaQuestionnaireFormName;
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveNoEmailAddress:
                    columnData.column1 = m_databaseData.GetAppointmentStatusName(apptData.m_appointmentRecord.Status);
                    columnData.column2 = apptData.m_appointmentRecord.AppointReason;
                    break;
                // Each non-empty number goes into its own cell with a one-letter prefix (H home, W
                // work, F fax, M for the Pager field, O other), after passing through
                // CheckForPrivatePhone with the patient's privacy flags narrowed to a byte. A kind
                // of number that is empty leaves its column unset.
                case EHuddleSectionAndOrder.PatientsWhoDoNotHave_PhoneNum:
                    if (patient.m_patientRecord != null)
                    {
                        byte flags = (byte)patient.m_patientRecord.PrivacyFlags;
                        if (patient.HomePhoneNumber.Length > 0)
                        {
                            columnData.column1 = "H" + Rallato.ReportBase.Utilities.CheckForPrivatePhone(flags,
                                patient.HomePhoneNumber);
                        }
                        if (patient.m_patientRecord.WorkPhone.Length > 0)
                        {
                            columnData.column2 = "W" + Rallato.ReportBase.Utilities.CheckForPrivatePhone(flags,
                                patient.m_patientRecord.WorkPhone);
                        }
                        if (patient.m_patientRecord.Fax.Length > 0)
                        {
                            columnData.column3 = "F" + Rallato.ReportBase.Utilities.CheckForPrivatePhone(flags,
                                patient.m_patientRecord.Fax);
                        }
                        if (patient.m_patientRecord.Pager.Length > 0)
                        {
                           columnData.column4 = "M" + Rallato.ReportBase.Utilities.CheckForPrivatePhone(flags,
                                patient.m_patientRecord.Pager);
                        }
                        if (patient.m_patientRecord.OtherPhone.Length > 0)
                        {
                            columnData.column5 = "O" + Rallato.ReportBase.Utilities.CheckForPrivatePhone(flags,
                                patient.m_patientRecord.OtherPhone);
                        }
                    }
                    else
                    {
                        // Without a patient record only the home number is available, and it is
                        // written without the privacy check.
                        if (patient.HomePhoneNumber.Length > 0)
                        {
                            columnData.column1 = "H" + patient.HomePhoneNumber;
                        }
                    }
                    break;
                case EHuddleSectionAndOrder.PatientsWithInsuranceAndEligibilityStatusThatIsNotEligible:
                    // Column 2 shows m_expirationDate under the 'Requested' heading set in
                    // GetColumn2Name.
                    columnData.column1 = patient.EligibilityStatusText();
                    columnData.column2 = Rallato.ReportBase.Utilities.GetDateString(patient.m_expirationDate);
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveNoInsurance:
                    columnData.column1 = m_databaseData.GetAppointmentStatusName(apptData.m_appointmentRecord.Status);
                    columnData.column2 = apptData.m_appointmentRecord.AppointReason;
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveAccountBalanceOver_Size:
                    // Balance, total of pending claims and last payment date fill the three cells
                    // of the ThreeColumns layout; these money strings pass true as the second
                    // argument.
                    columnData.column1 = Rallato.ReportBase.Utilities.GetMoneyString(patient.m_TaTotalBalance, true);
                    columnData.column2 = Rallato.ReportBase.Utilities.GetMoneyString(patient.TotalOfAllPendingClaims(), true);
                    columnData.column3 = Rallato.ReportBase.Utilities.GetDateString(patient.m_LastPayment);
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveFamilyPaymentAgreementPastDue:
                    // Payment agreement balance, past-due amount and last payment date fill the
                    // same three cells; here GetMoneyString is called without the second argument.
                    columnData.column1 = Rallato.ReportBase.Utilities.GetMoneyString(patient.PayAgreementBalance);
                    columnData.column2 = Rallato.ReportBase.Utilities.GetMoneyString(patient.PayAgreementPastDueAmount);
                    columnData.column3 = Rallato.ReportBase.Utilities.GetDateString(patient.PayAgreementLastPayment);
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveGuarantorNoteInLedger:
                    columnData.column1 = m_databaseData.GetAppointmentStatusName(apptData.m_appointmentRecord.Status);
                    columnData.column2 = apptData.m_appointmentRecord.AppointReason;
                    break;                                                    
                case EHuddleSectionAndOrder.PatientsWhoHaveSelectedBillingType:
                    columnData.column1 = m_databaseData.GetAppointmentStatusName(apptData.m_appointmentRecord.Status);
                    // The patient's billing type is turned into its name through DatabaseData and
                    // shown under the 'Billing Type' heading.
                    columnData.column2 = m_databaseData.BillingTypeName(patient.m_BillingType);
                    break;

            }

            return columnData;
        }

        /// <summary>
        /// Returns the heading for the first variable column. Sections without a case get an empty
        /// heading, and every section whose first cell is the appointment status shares 'Appt
        /// Status'.
        /// </summary>
        string GetColumn1Name(EHuddleSectionAndOrder section)
        {
            string columnName = "";

            switch (section)
            {
                case EHuddleSectionAndOrder.AppointmentsWithAppointmentNote:
                    columnName = "Appt Status";
                    break;
                case EHuddleSectionAndOrder.AppointmentsWithLabCase:
                    columnName = "Lab Case Status";
                    break;
                case EHuddleSectionAndOrder.AppointmentsWithSelectedStatus:
                    columnName = "Appt Status";
                    break;
                case EHuddleSectionAndOrder.AppointmentsWithSelectedType:
                    columnName = "Appt Type";
                    break;
                case EHuddleSectionAndOrder.PatientsWithMoreThan_MissedAppointments:
                    columnName = "# Missed";
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveMedicalAlerts:
                    columnName = "Appt Status";
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHavePatientFamilyAlerts:
                    columnName = "# of Pat Alerts";
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveNoteInFamilyFile:
                    columnName = "Appt Status";
                    break;
                case EHuddleSectionAndOrder.PatientsWithBirthdayWithin:
                    columnName = "Birthday - Age";
                    break;
                case EHuddleSectionAndOrder.NewPatients:
                    columnName = "In Family File?";
                    break;
                case EHuddleSectionAndOrder.PatientsWhoWereReferredToAnotherProviderAtPreviousAppointment:
                    columnName = "Referred Date";
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveTreatmentPlans:
                    columnName = "Amount";
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveUnscheduledOrBrokenAppointment:
                    columnName = "# of Appts";
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveOverdueContinuingCareWithNoFutureAppointment:
                    columnName = "Continuing Care Types:";
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveFamilyMemberWithNoFutureAppointment:
                    columnName = "# in Family";
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveConsentDate_ago:
                    columnName = "Consent Date";
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHavePreviousQuestionnaireResponse_ago:
                    columnName = "Response Date";
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveNoEmailAddress:
                    columnName = "Appt Status";
                    break;
                case EHuddleSectionAndOrder.PatientsWhoDoNotHave_PhoneNum:
                    columnName = "Phone Numbers";
                    break;
                case EHuddleSectionAndOrder.PatientsWithInsuranceAndEligibilityStatusThatIsNotEligible:
                    columnName = "Eligibility Status";
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveNoInsurance:
                    columnName = "Appt Status";
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveAccountBalanceOver_Size:
                    columnName = "Balance";
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveFamilyPaymentAgreementPastDue:
                    columnName = "PA Balance";
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveGuarantorNoteInLedger:
                    columnName = "Appt Status";
                    break;                
                case EHuddleSectionAndOrder.PatientsWhoHaveSelectedBillingType:
                    columnName = "Appt Status";
                    break;

            }

            return columnName;
        }

        /// <summary>
        /// Starts from 'Appointment Reason', the right heading for every section whose second cell
        /// holds the appointment reason, and overrides it only where column 2 shows something else.
        /// </summary>
        string GetColumn2Name(EHuddleSectionAndOrder section)
        {
            string columnName = "Appointment Reason";

            switch (section)
            {
                case EHuddleSectionAndOrder.PatientsWithMoreThan_MissedAppointments:
                    columnName = "Last Missed";
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHavePatientFamilyAlerts:
                    columnName = "# of Fam Alerts"; 
                    break;
                case EHuddleSectionAndOrder.PatientsWhoWereReferredToAnotherProviderAtPreviousAppointment:
                    columnName = "Referred TO";
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveOverdueContinuingCareWithNoFutureAppointment:
                    columnName = "Continuing Care Types:";
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHavePreviousQuestionnaireResponse_ago:
                    columnName = "Questionnaire Form";
                    break;
                // The phone section spreads its numbers across five cells under the single 'Phone
                // Numbers' heading of column 1, so column 2 gets no heading of its own.
                case EHuddleSectionAndOrder.PatientsWhoDoNotHave_PhoneNum:
                    columnName = "";
                    break;
                case EHuddleSectionAndOrder.PatientsWithInsuranceAndEligibilityStatusThatIsNotEligible:
                    columnName = "Requested";
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveAccountBalanceOver_Size:
                    columnName = "Pending Claim";
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveFamilyPaymentAgreementPastDue:
                    columnName = "Past Due";
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveSelectedBillingType:
                    columnName = "Billing Type";
                    break;
                                           
            }

            return columnName;
        }

        /// <summary>
        /// Only the two three-column money sections have a third heading, 'Last Payment'; every
        /// other section gets an empty string.
        /// </summary>
        string GetColumn3Name(EHuddleSectionAndOrder section)
        {
            string columnName = "";

            switch (section)
            {
                case EHuddleSectionAndOrder.PatientsWhoHaveAccountBalanceOver_Size:
                    columnName = "Last Payment";
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveFamilyPaymentAgreementPastDue:
                    columnName = "Last Payment";
                    break;

            }

            return columnName;
        }

        /// <summary>
        /// Takes the section title from m_reportSectionsAndOrderText by the enum's integer value
        /// and fills its {0} placeholder from the filter options. Sections without a placeholder go
        /// through the default branch unchanged.
        /// </summary>
        string GetDiscriptionTitle(EHuddleSectionAndOrder section)
        {
            string discription = "";
            string editedDiscription = "";
            int descriptionIndex = (int)section;

            switch (section)
            {
                case EHuddleSectionAndOrder.PatientsWithMoreThan_MissedAppointments:
                    discription = m_reportSectionsAndOrderText[descriptionIndex];
                    // With a threshold of 1 the last character is cut, so the title reads '... 1
                    // or more Missed Appointment'. This relies on the template ending in 's'.
                    if (m_filterOptions.MissedAppts == 1)
                    {
                        //remove the 's' at the end of 'appointments'
                        discription = discription.Substring(0, discription.Length - 1);
                    }
                    editedDiscription = string.Format(discription, m_filterOptions.MissedAppts);
                      
                    break;
                case EHuddleSectionAndOrder.PatientsWithBirthdayWithin:
                    discription = m_reportSectionsAndOrderText[descriptionIndex];
                    // GetTimeString turns the stored number and unit type into the text that
                    // follows 'within'.
                    editedDiscription = string.Format(discription, 
                                m_filterOptions.GetTimeString(m_filterOptions.BirthdayNum, 
                                    m_filterOptions.BirthdayType));

                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveConsentDate_ago:
                    discription = m_reportSectionsAndOrderText[descriptionIndex];
                    // Unlike the birthday title, the stored unit type is increased by one before
                    // it reaches GetTimeString; the questionnaire title below does the same.
                    editedDiscription = string.Format(discription, 
                        m_filterOptions.GetTimeString(m_filterOptions.ConsentDateNum,
                            m_filterOptions.ConsentDateType+1));

                    break;
                case EHuddleSectionAndOrder.PatientsWhoHavePreviousQuestionnaireResponse_ago:
                    discription = m_reportSectionsAndOrderText[descriptionIndex];
                    editedDiscription = string.Format(discription, 
                        m_filterOptions.GetTimeString(m_filterOptions.ResponseNum,
                        m_filterOptions.ResponseType+1));

                    break;
                case EHuddleSectionAndOrder.PatientsWhoDoNotHave_PhoneNum:
                    discription = m_reportSectionsAndOrderText[descriptionIndex];
                    // GetPhoneTypesString supplies the phone kinds that are placed before 'Phone
                    // Number'.
                    editedDiscription = string.Format(discription, m_filterOptions.GetPhoneTypesString());
                                      
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveAccountBalanceOver_Size:
                    discription = m_reportSectionsAndOrderText[descriptionIndex];
                    // The template already holds the dollar sign, so AccountBalance is inserted as
                    // its plain ToString text.
                    editedDiscription = string.Format(discription, m_filterOptions.AccountBalance.ToString());
                    break;
                default:
                    editedDiscription = m_reportSectionsAndOrderText[descriptionIndex];
                    break;
            }

            // An empty formatted title falls back to the raw template text kept in discription.
            if (editedDiscription.Length < 1)
            {
                editedDiscription = discription;
            }

            return editedDiscription;
        }      

        /// <summary>
        /// Builds one detail row. Besides the section's cells, it marks a patient listed in more
        /// than one section with '*' in rStar and, in family sections, puts '+ ' before the name of
        /// the patient that PatientShouldIndicateOthers picks.
        /// </summary>
        void FormatRow(PatientData patient, AppointmentData apptData, int GroupId, EPatListGroupType GroupType, EHuddleSectionAndOrder section)
        {
            DataRow row = m_rowData.NewRow();
            row["GroupType"] = (int)GroupType;

            string tempString = "";

            if (patient.m_numSectionsPatIsListedOn > 1)
            {
                tempString = "*";
            }
            row["rStar"] = tempString;

            row["rApptDate"] = DateUtilities.DateToString(apptData.m_appointmentRecord.Date, "MM/dd/yy");
            // Date and time come from separate fields of the appointment record; the date is
            // written as a two-digit month, day and year.
            row["rApptTime"] = DateUtilities.TimeSpanToString(apptData.m_appointmentRecord.Time);

            // Combines ProviderId and OperatoryId as 'ProviderId/OperatoryId', matching the
            // 'Prov/Op' heading.
            tempString = string.Format("{0}/{1}", apptData.m_appointmentRecord.ProviderId, 
                apptData.m_appointmentRecord.OperatoryId);
            row["rProvider"] = tempString;

            tempString = "";
            int others;
            // The '+ ' marker only applies to the sections listed in FamilyTypeSection; the out
            // count is not used here.
            if (FamilyTypeSection(section))
            {
                //then need the section number for all family members if a duplicate
                if (patient.PatientShouldIndicateOthers(section, out others))
                {
                    tempString += "+ ";
                }
            }
            tempString += patient.m_patientName;
            row["rPatient"] = tempString;

            tempString = "";
            // The chart number is left empty when no patient record is loaded.
            if (patient.m_patientRecord !=null)
            {
                tempString = patient.m_patientRecord.ChartNum;
            }
            row["rChartNum"] = tempString;

            ColumnData columnData = GetColumnData(patient, apptData, section);

            row["rColumn1"] = columnData.column1;
            row["rColumn2"] = columnData.column2;
            row["rColumn3"] = columnData.column3;
            row["rColumn4"] = columnData.column4;
            row["rColumn5"] = columnData.column5;
            // GetNoteTitle always returns an empty string; the label for the note is part of the
            // Note text instead.
            row["NoteTitle"] = GetNoteTitle();
            row["Note"] = GetNote(patient, apptData, section);
            row["GroupId"] = GroupId;

            m_rowData.Rows.Add(row);
     

        }

        /// <summary>
        /// Returns the note line for the row, label included. The appointment-note section appends
        /// the appointment's own note to 'Note: ', while medical alerts, family-file notes and
        /// guarantor notes replace the label with their own. Every other section, including
        /// patient/family alerts, returns the bare 'Note: ' label, and only the WithNotes layouts
        /// belong to sections that get real note text.
        /// </summary>
        string GetNote(PatientData patient, AppointmentData apptData, EHuddleSectionAndOrder section)
        {
            string note = "Note: ";

            switch (section)
            {
                case EHuddleSectionAndOrder.AppointmentsWithAppointmentNote:
                    note += apptData.m_Note;
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveMedicalAlerts:
                    note = "Medical Alerts: "; 
                    note += patient.MedicalAlertString;
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveNoteInFamilyFile:
                    note = "Patient Notes: ";
                    note += patient.PatientNoteString;
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveGuarantorNoteInLedger:
                    note = "Guar Notes: ";
                    note += patient.GuarantorNoteString;
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHavePatientFamilyAlerts:
                    break;
            }

            return note;
        }

        /// <summary>
        /// Decides whether a patient takes part in a section at all. The patient must first have an
        /// appointment with the selected provider; then the section reads a flag already computed
        /// on PatientData, so no criterion is evaluated here. A section without a case leaves the
        /// patient out.
        /// </summary>
        bool IncludePatientInRow(PatientData patient, EHuddleSectionAndOrder section)
        {
            bool includePatient = false;

            //special:  this patient must have an appointment scheduled on the selected provider for the current day
            //or the future day
            if (patient.PatientHasApptWithSelectedProvider())
            {
                switch (section)
                {
                    case EHuddleSectionAndOrder.AppointmentsWithAppointmentNote:
                        includePatient = patient.m_TaHasAppointmentNote;
                        break;
                    case EHuddleSectionAndOrder.AppointmentsWithLabCase:
                        includePatient = patient.m_TaHasLabCase;
                        break;
                    case EHuddleSectionAndOrder.AppointmentsWithSelectedStatus:
                        includePatient = patient.m_TaHasSelectedStatus;   
                        break;
                    case EHuddleSectionAndOrder.AppointmentsWithSelectedType:
                        includePatient = patient.m_TaHasApptType;
                        break;
                    case EHuddleSectionAndOrder.PatientsWithMoreThan_MissedAppointments:
                        includePatient = patient.m_TaHasMissedAppointments;
                        break;
                    case EHuddleSectionAndOrder.PatientsWhoHaveMedicalAlerts:
                        includePatient = patient.m_TaHasMedicalAlerts;
                        break;
                    case EHuddleSectionAndOrder.PatientsWhoHavePatientFamilyAlerts:
                        includePatient = patient.m_TaHasPatientAlerts;
                        break;
                    case EHuddleSectionAndOrder.PatientsWhoHaveNoteInFamilyFile:
                        includePatient = patient.m_TaHasPatientNote;
                        break;
                    case EHuddleSectionAndOrder.PatientsWithBirthdayWithin:
                        includePatient = patient.m_TaHasBirthdayInTimePeriod;
                        break;
                    case EHuddleSectionAndOrder.NewPatients:
                        includePatient = patient.m_TaIsNewPatient;
                        break;
                    case EHuddleSectionAndOrder.PatientsWhoWereReferredToAnotherProviderAtPreviousAppointment:
                        includePatient = patient.m_TaReferredTo;
                        break;
                    case EHuddleSectionAndOrder.PatientsWhoHaveTreatmentPlans:
                        includePatient = patient.m_TaHasTreatmentPlan;
                        break;
                    case EHuddleSectionAndOrder.PatientsWhoHaveUnscheduledOrBrokenAppointment:
                        includePatient = patient.m_TaHasUnscheduledOrBrokenAppointment;
                        break;
                    case EHuddleSectionAndOrder.PatientsWhoHaveOverdueContinuingCareWithNoFutureAppointment:
                        includePatient = patient.m_TaHasOverdueCCWithNoFutureAppointment;
                        break;
                    case EHuddleSectionAndOrder.PatientsWhoHaveFamilyMemberWithNoFutureAppointment:
                        includePatient = patient.m_TaHasFamilyMemberWithNoFutureAppointment;
                        break;
                    case EHuddleSectionAndOrder.PatientsWhoHaveConsentDate_ago:
                        includePatient = patient.m_TaHasConsentDateOld;
                        break;
                    case EHuddleSectionAndOrder.PatientsWhoHavePreviousQuestionnaireResponse_ago:
                        includePatient = patient.m_TaHasQuestionnaireResponseOld;
                        break;
                    case EHuddleSectionAndOrder.PatientsWhoHaveNoEmailAddress:
                        includePatient = patient.m_TaHasNoEmailAddress;
                        break;
                    case EHuddleSectionAndOrder.PatientsWhoDoNotHave_PhoneNum:
                        includePatient = patient.m_TaHasNoPhoneNum;
                        break;
                    case EHuddleSectionAndOrder.PatientsWithInsuranceAndEligibilityStatusThatIsNotEligible:
                        includePatient = patient.m_TaInsuranceNotEligible;
                        break;
                    case EHuddleSectionAndOrder.PatientsWhoHaveNoInsurance:
                        includePatient = patient.m_TaHasNoInsurance;
                        break;
                    case EHuddleSectionAndOrder.PatientsWhoHaveAccountBalanceOver_Size:
                        includePatient = patient.m_TaHasBalance;
                        break;
                    case EHuddleSectionAndOrder.PatientsWhoHaveFamilyPaymentAgreementPastDue:
                        includePatient = patient.m_TaHasPaymentPastDue;
                        break;
                    case EHuddleSectionAndOrder.PatientsWhoHaveGuarantorNoteInLedger:
                        includePatient = patient.m_TaHasGuarantorNote;
                        break;                    
                    case EHuddleSectionAndOrder.PatientsWhoHaveSelectedBillingType:
                        includePatient = patient.m_TaHasBillingType;
                        break;
                              

                }

                // In family sections, a patient whose PatientShouldIndicateOthers call returns
                // false is dropped when the out count is above 1, even if the flag said include.
                // With false and a count of 1 the flag stands; when the call returns true the flag
                // also stands, and FormatRow later puts '+ ' before the name.
                if (FamilyTypeSection(section))
                {
                    //need the section number for all family members if a duplicate
                    int others;
                    if (!patient.PatientShouldIndicateOthers(section, out others))
                    {
                        if (others > 1)
                        {
                            includePatient = false;
                        }
                    }
                }
            }

            return includePatient;
        }

        /// <summary>
        /// Names the eight sections that get the family duplicate rule in IncludePatientInRow and
        /// the '+ ' marker in FormatRow; every other section returns false.
        /// </summary>
        bool FamilyTypeSection(EHuddleSectionAndOrder section)
        {
            bool bFamily = false;

            switch (section)
            {
                case EHuddleSectionAndOrder.PatientsWhoHavePatientFamilyAlerts:
                    bFamily = true;
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveFamilyMemberWithNoFutureAppointment:
                    bFamily = true;
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveNoEmailAddress:
                    bFamily = true;
                    break;
                case EHuddleSectionAndOrder.PatientsWhoDoNotHave_PhoneNum:
                    bFamily = true;
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveAccountBalanceOver_Size:
                    bFamily = true;
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveFamilyPaymentAgreementPastDue:
                    bFamily = true;
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveGuarantorNoteInLedger:
                    bFamily = true;
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveSelectedBillingType:
                    bFamily = true;
                    break;
            }
            return bFamily;
        }


        /// <summary>
        /// Decides whether one appointment becomes a row. It must fall on the huddle date when
        /// UseAppointmentsFor is 0, on m_tomorrowDate when it is 1, or on either when it is 2; any
        /// other option value, or any other date, rejects it.
        /// </summary>
        bool IncludeAppointmentInRow(AppointmentData apptData, EHuddleSectionAndOrder section, int apptNumber)
        {
            bool includeAppt = true;

            // Any appointment after the first accepted one starts as rejected, and only the four
            // appointment sections override this in the switch below. A patient with two
            // qualifying appointments in the medical alerts section gets one row, while in the
            // appointment-note section both appear if each has a note.
            if (apptNumber > 0) //only want the first one
            {
                includeAppt = false;
            }

            if (((apptData.m_appointmentRecord.Date == m_databaseData.m_huddleDate) &&
                ((m_filterOptions.UseAppointmentsFor == 0) || (m_filterOptions.UseAppointmentsFor == 2))) ||
                ((apptData.m_appointmentRecord.Date == m_databaseData.m_tomorrowDate) &&
                ((m_filterOptions.UseAppointmentsFor == 1) || (m_filterOptions.UseAppointmentsFor == 2)))) 
            {
                // For the four appointment sections, the appointment's own note, lab case, status
                // or type decides, so an appointment without it is skipped even though its patient
                // qualified.
                switch (section)
                {
                    case EHuddleSectionAndOrder.AppointmentsWithAppointmentNote:
                        includeAppt = apptData.m_hasApptNote;
                        break;
                    case EHuddleSectionAndOrder.AppointmentsWithLabCase:
                        includeAppt = apptData.m_hasLabCase;   
                        break;
                    case EHuddleSectionAndOrder.AppointmentsWithSelectedStatus:
                        includeAppt = m_databaseData.IsAppointmentStatusSelected(apptData.m_appointmentRecord.Status);
                        break;
                    case EHuddleSectionAndOrder.AppointmentsWithSelectedType:
                        includeAppt = m_databaseData.IsAppointmentTypeSelected(apptData.m_appointmentRecord.ApptType);
                        break;
                        
                }
            }
            else
            {
                includeAppt = false;
            }

            
            return includeAppt;

        }

        /// <summary>
        /// Returns an empty title for every row.
        /// </summary>
        string GetNoteTitle()
        {
            string title = "";
    
            return title;
        }

    }
}
