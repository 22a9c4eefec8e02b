/*
 * Holds one Daily Huddle theme: which providers, sections, types and thresholds the report uses.
 * It also turns those settings into readable caption text. HuddleOptions keeps the selections, the
 * section order with a check state per section, and helpers that answer "is this provider, section
 * or phone type selected?" The constructor creates every list and then applies SetDefaultValues,
 * so every instance, including DefaultTheme and each Copy, starts from the same baseline.
 * GetAllSortOrderStrings maps each saved section to a caption by enum value and fills placeholders
 * from the thresholds. HuddleSettingManager is a single shared instance that lazily supplies and
 * caches the default theme and the current theme.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using Rallato.Common;
using Rallato.Common.Extension_Methods;
using Rallato.Common.Interfaces;
using Rallato.XMLEngine;
using Rallato.POHubCustomizer;
using Rallato.ReportBase;
using Rallato.Common.Interfaces.Settings;


namespace RptDailyHuddle
{
    /// <summary>
    /// Contains all information relating to global settings for the Daily Huddle report, or 'Theme'.
    /// NOTE: DefaultTheme defines the hardcoded default theme!
    /// If modifying the internal theme, modify and save it via the corresponding static object
    /// </summary>
    [XMLDocument("HuddleOptions")]
    public class HuddleOptions : ITheme
    {
        /// <summary>
        /// Full roster of dentist IDs, consulted by IsDentistSelected only while AllDentists is
        /// true. It starts empty after construction and AllProviders fills it from the providers it
        /// loads; AllHygienistIDs plays the same role for hygienists.
        /// </summary>
        public List<string> AllDentistIDs;
        public List<string> AllHygienistIDs;
        /// <summary>
        /// Plural unit names, indexed by the BirthdayType, ConsentDateType and ResponseType values
        /// through GetTimeString, in the order days, weeks, months, years.
        /// </summary>
        public string[] m_dateTypes = { "days", "weeks", "months", "years" };
        /// <summary>
        /// Singular unit names at the same positions as m_dateTypes; GetTimeString picks from this
        /// array only when the count is exactly 1.
        /// </summary>
        public string[] m_dateTypesSingle = { "day", "week", "month", "year" };
        /// <summary>
        /// Phone type names looked up by position: PhoneNumberTypesSelected holds indexes into this
        /// array, and AllPhoneNumberTypes stands for every entry.
        /// </summary>
        public string[] PhoneNumberTypes = { "Home", "Work", "FAX", "Mobile", "Other" };
        /// <summary>
        /// Same section order as m_reportSectionsAndOrderText, with the filtered word capitalised
        /// and marked with an asterisk.
        /// </summary>
        public string[] m_reportSectionsAndOrderTextCapital = { "Appointments with Appointment Note",
                                                                    "Appointments with a Lab Case",
                                                                    "Appointments with a selected Appointment STATUS*",
                                                                    "Appointments with a selected Appointment TYPE*",
                                                                    "Patients with {0} or more MISSED* Appointments",
                                                                    "Patients who have Medical Alerts",
                                                                    "Patients who have Patient/Family Alerts",
                                                                    "Patients who have a Note in the Family File",
                                                                    "Patients with a BIRTHDAY* within {0}",
                                                                    "New Patients",
                                                                    "Patients who were Referred To another Provider at previous Appointment",
                                                                    "Patients who have Treatment Plans",
                                                                    "Patients who have an Unscheduled or Broken Appointment",
                                                                    "Patients who have overdue CONTINUING CARE* with No Future Appointment",
                                                                    "Patients who have a Family Member with No Future Appointment",
                                                                    "Patients who have a CONSENT* Date > {0} ago",
                                                                    "Patients who have previous QUESTIONNAIRE* Response > {0} ago",
                                                                    "Patients who have No Email Address",
                                                                    "Patients who do not have a {0} PHONE* #",
                                                                    "Patients with insurance and an Eligibility Status that is not \"Eligible\"",
                                                                    "Patients who have No Insurance",
                                                                    "Patients who have an Account BALANCE* over ${0}",
                                                                    "Patients who have a family Payment Agreement Past Due",
                                                                    "Patients who have a Guarantor Note in Ledger",
                                                                    "Patients who have a selected BILLING* Type" };
        /// <summary>
        /// Section captions indexed by the integer value of EHuddleSectionAndOrder, so the position
        /// of each caption must match its enum value. Captions with {0} get a threshold filled in
        /// by GetSortOrderString, for example "Patients with 3 or more Missed Appointments".
        /// </summary>
        public string[] m_reportSectionsAndOrderText = { "Appointments with Appointment Note",
                                                                    "Appointments with a Lab Case",
                                                                    "Appointments with a selected Status",
                                                                    "Appointments with a selected Type",
                                                                    "Patients with {0} or more Missed Appointments",
                                                                    "Patients who have Medical Alerts",
                                                                    "Patients who have Patient/Family Alerts",
                                                                    "Patients who have a Note in the Family File",
                                                                    "Patients with a Birthday within {0}",
                                                                    "New Patients",
                                                                    "Patients who were Referred To another Provider at previous Appointment",
                                                                    "Patients who have Treatment Plans",
                                                                    "Patients who have an Unscheduled or Broken Appointment",
                                                                    "Patients who have overdue Continuing Care with No Future Appointment",
                                                                    "Patients who have a Family Member with No Future Appointment",
                                                                    "Patients who have a Consent Date > {0} ago",
                                                                    "Patients who have previous Questionnaire Response > {0} ago",
                                                                    "Patients who have No Email Address",
                                                                    "Patients who do not have a {0} Phone #",
                                                                    "Patients with insurance and an Eligibility Status that is not \"Eligible\"",
                                                                    "Patients who have No Insurance",
                                                                    "Patients who have an Account Balance over ${0}",
                                                                    "Patients who have a family Payment Agreement Past Due",
                                                                    "Patients who have a Guarantor Note in Ledger",
                                                                    "Patients who have a selected Billing Type" };
        /// <summary>
        /// Gives the theme its own name and type and an empty list for every selection that Copy
        /// and the helpers read.
        /// </summary>
        public HuddleOptions()
        {
            ThemeName = "HuddleTheme";
            ThemeType = EThemeType.DailyHuddle;

            AllDentistIDs = new List<string>();
            AllHygienistIDs = new List<string>();
            DentistsSelected = new List<string>();
            HygienistsSelected = new List<string>();
            SectionsAndOrderSavedOrder = new List<EHuddleSectionAndOrder>();
            SectionsAndOrderCheckState = new List<bool>();
            ContinuingCareTypesSelected = new List<int>();
            IDsForContinuingCareTypes = new List<int>();
            AppointmentTypesSelected = new List<int>();
            PhoneNumberTypesSelected = new List<int>();
            ApptStatusesSelected = new List<int>();
            BillingTypesSelected = new List<int>();
            // Must come after the list creation above, because SetDefaultValues clears and refills
            // SectionsAndOrderSavedOrder and SectionsAndOrderCheckState and sets the All flags on
            // those lists' behalf.
            SetDefaultValues();
        }
        #region Huddle Options
        /// <summary>
        /// Each option is tagged with XMLSingleNode or XMLList under a node name equal to its
        /// property name; bool options switch report parts on or off, and the All flags override
        /// the matching selected lists.
        /// </summary>
        [XMLSingleNode("ByEntryDate")]
        public bool ByEntryDate { get; set; }
        [XMLSingleNode("AllDentists")]
        public bool AllDentists { get; set; }
        [XMLList("DentistsSelected")]
        public List<string> DentistsSelected { get; set; }
        [XMLSingleNode("AllHygienists")]
        public bool AllHygienists { get; set; }
        [XMLList("HygienistsSelected")]
        public List<string> HygienistsSelected { get; set; }
        [XMLSingleNode("DailyHuddleSummary")]
        public bool DailyHuddleSummary { get; set; }
        [XMLSingleNode("AppointmentNote")]
        public bool AppointmentNote { get; set; }
        [XMLSingleNode("Production")]
        public bool Production { get; set; }
        [XMLSingleNode("IncludeProcDentDetail")]
        public bool IncludeProcDentDetail { get; set; }
        [XMLSingleNode("IncludeProcHygDetail")]
        public bool IncludeProcHygDetail { get; set; }
        [XMLSingleNode("Collections")]
        public bool Collections { get; set; }
        [XMLSingleNode("CaseAcceptance")]
        public bool CaseAcceptance { get; set; }
        [XMLSingleNode("NewPatients")]
        public bool NewPatients { get; set; }
        [XMLSingleNode("IncludeNewPatDetail")]
        public bool IncludeNewPatDetail { get; set; }
        [XMLSingleNode("Scheduling")]
        public bool Scheduling { get; set; }
        [XMLSingleNode("IncludeSchedulingDentDetail")]
        public bool IncludeSchedulingDentDetail { get; set; }
        [XMLSingleNode("IncludeSchedulingHygDetail")]
        public bool IncludeSchedulingHygDetail { get; set; }
        [XMLSingleNode("ScheduledPatientsList")]
        public bool ScheduledPatientsList { get; set; }
        [XMLSingleNode("ScheduledPatientSummary")]
        public bool ScheduledPatientSummary { get; set; }
        [XMLSingleNode("IncludeAllScheduledPatients")]
        public bool IncludeAllScheduledPatients { get; set; }
        [XMLSingleNode("IncludePatientPhoneList")]
        public bool IncludePatientPhoneList { get; set; }
        [XMLSingleNode("CoverPage")]
        public bool CoverPage { get; set; }
        [XMLSingleNode("RouteSlip")]
        public bool RouteSlip { get; set; }
        [XMLSingleNode("TodaysAppointments")]
        public int TodaysAppointments { get; set; }
        [XMLSingleNode("NumCopies")]
        public int NumCopies { get; set; }
        /// <summary>
        /// Parallel to SectionsAndOrderCheckState: position i names a section and the same position
        /// in the check-state list says whether it is shown. IsSelectionChecked and
        /// SetDefaultValues both depend on the two lists staying the same length and in step.
        /// </summary>
        [XMLList("SectionsAndOrderSavedOrder")]
        public List<EHuddleSectionAndOrder> SectionsAndOrderSavedOrder { get; set; }
        [XMLList("SectionsAndOrderCheckState")]
        public List<bool> SectionsAndOrderCheckState { get; set; }
        [XMLSingleNode("AllContinuingCareTypes")]
        public bool AllContinuingCareTypes { get; set; }
        /// <summary>
        /// Indexes of chosen continuing-care types, consulted only when AllContinuingCareTypes is
        /// false; Copy carries it together with IDsForContinuingCareTypes.
        /// </summary>
        [XMLList("ContinuingCareTypesSelected")]
        public List<int> ContinuingCareTypesSelected { get; set; }
        [XMLList("IDsForContinuingCareTypes")]
        public List<int> IDsForContinuingCareTypes { get; set; }
        [XMLSingleNode("AllAppointmentTypes")]
        public bool AllAppointmentTypes { get; set; }
        [XMLList("AppointmentTypesSelected")]
        public List<int> AppointmentTypesSelected { get; set; }
        [XMLSingleNode("AllPhoneNumberTypes")]
        public bool AllPhoneNumberTypes { get; set; }
        [XMLList("PhoneNumberTypesSelected")]
        public List<int> PhoneNumberTypesSelected { get; set; }
        [XMLSingleNode("AllApptStatusesSelected")]
        public bool AllApptStatusesSelected { get; set; }
        [XMLList("ApptStatusesSelected")]
        public List<int> ApptStatusesSelected { get; set; }
        [XMLSingleNode("AllBillingTypes")]
        public bool AllBillingTypes { get; set; }
        [XMLList("BillingTypesSelected")]
        public List<int> BillingTypesSelected { get; set; }
        /// <summary>
        /// Threshold shown in the missed-appointments caption; with a value of 1 GetSortOrderString
        /// switches that caption to the singular.
        /// </summary>
        [XMLSingleNode("MissedAppts")]
        public int MissedAppts { get; set; }
        /// <summary>
        /// ConsentDateType and ResponseType are stored one below their m_dateTypes position,
        /// because GetSortOrderString adds 1 before calling GetTimeString. So 0 means weeks and the
        /// default 2 means years.
        /// </summary>
        [XMLSingleNode("ConsentDateNum")]
        public int ConsentDateNum { get; set; }
        [XMLSingleNode("ConsentDateType")]
        public int ConsentDateType { get; set; }
        [XMLSingleNode("ResponseNum")]
        public int ResponseNum { get; set; }
        [XMLSingleNode("ResponseType")]
        public int ResponseType { get; set; }
        /// <summary>
        /// BirthdayType is passed to GetTimeString unchanged, so its default of 2 means months;
        /// BirthdayNum 3 with type 2 reads "3 months".
        /// </summary>
        [XMLSingleNode("BirthdayNum")]
        public int BirthdayNum { get; set; }
        [XMLSingleNode("BirthdayType")]
        public int BirthdayType { get; set; }
        /// <summary>
        /// Dollar threshold for the account-balance section, set to 10 by DefaultTheme and
        /// formatted through Utilities.GetMoneyString in the caption.
        /// </summary>
        [XMLSingleNode("AccountBalance")]
        public decimal AccountBalance { get; set; }
        [XMLSingleNode("SortOptions")]
        public int SortOptions { get; set; }
        [XMLSingleNode("UseAppointmentsFor")]
        public int UseAppointmentsFor { get; set; }
        [XMLSingleNode("IncludeDoubleScheduledTime")]
        public bool IncludeDoubleScheduledTime { get; set; }
        #endregion
        #region Other Options
        /// <summary>
        /// Unlike the options above it has no XML tag; it is neither set by the constructor nor
        /// carried by Copy.
        /// </summary>
        public DateTime HuddleDate { get; set; }
        #endregion
        #region ITheme Members
        /// <summary>
        /// Stored under the short node names TName and TType rather than the property names.
        /// </summary>
        [XMLSingleNode("TName")]
        public string ThemeName { get; set; }
        [XMLSingleNode("TType")]
        public EThemeType ThemeType { get; set; }
        #endregion

        #region Support Functions
        /// <summary>
        /// Builds text such as "2 weeks" from a count and a unit index. Example: (1, 3) gives "1
        /// year" from the singular array, and (5, 0) gives "5 days". The helper is shared by the
        /// birthday, consent and questionnaire captions.
        /// </summary>
        public string GetTimeString(int numUnits, int timeIndex)
        {
            string retVal = "";
            string formatString = "{0} {1}";
            // A negative unit index is treated as days rather than failing.
            if (timeIndex < 0)
            {
                timeIndex = 0;
            }
            // Only a count of exactly 1 takes the singular form; 0 and negative counts use the
            // plural, as in "0 days".
            if (numUnits == 1)
            {
                if (timeIndex < m_dateTypesSingle.Length)
                {
                    retVal = String.Format(formatString, numUnits, m_dateTypesSingle[timeIndex]);
                }
            }
            else
            {
                if (timeIndex < m_dateTypes.Length)
                {
                    retVal = String.Format(formatString, numUnits, m_dateTypes[timeIndex]);
                }
            }
            // Returns an empty string when the index is past the end of the chosen unit array, for
            // example a unit index of 4.
            return retVal;
        }

        /// <summary>
        /// Joins one caption per position with ", ". It reads SectionsAndOrderSavedOrder at every
        /// index below the caption count, so the saved order needs at least that many entries. The
        /// result follows the user's saved order, not the array order.
        /// </summary>
        public string GetAllSortOrderStrings()
        {
            string orderString = "";
            EHuddleSectionAndOrder orderItem = new EHuddleSectionAndOrder();
            string newText;
            for (int i = 0; i < m_reportSectionsAndOrderText.Length; i++)
            {
                if (i > 0)
                {
                    orderString += ", ";
                }
                orderItem = SectionsAndOrderSavedOrder[i];
                newText = GetSortOrderString(orderItem);
                orderString += newText;
            }
            return orderString;
        }
        /// <summary>
        /// Picks the caption by the section's enum value and fills its {0} placeholder from the
        /// matching threshold. Sections without a placeholder return the caption as is.
        /// </summary>
        private string GetSortOrderString(EHuddleSectionAndOrder selection)
        {
            string outString = "";
            string text = "";
            int index = (int)selection;
            switch (selection)
            {
                case EHuddleSectionAndOrder.PatientsWithMoreThan_MissedAppointments:
                    outString = m_reportSectionsAndOrderText[index];
                    // Drops the final character of the template so that "Missed Appointments"
                    // becomes "Missed Appointment". With MissedAppts 1 the caption reads "Patients
                    // with 1 or more Missed Appointment".
                    if (MissedAppts == 1) { outString = outString.Substring(0, outString.Length - 1); }
                    text = String.Format(outString, MissedAppts);
                    break;
                case EHuddleSectionAndOrder.PatientsWithBirthdayWithin:
                    outString = m_reportSectionsAndOrderText[index];
                    // Birthday uses BirthdayType directly, while the consent and questionnaire
                    // cases below shift their unit index by one.
                    text = String.Format(outString, GetTimeString(BirthdayNum, BirthdayType));
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveConsentDate_ago:
                    outString = m_reportSectionsAndOrderText[index];
                    // ConsentDateNum 2 with ConsentDateType 1 becomes GetTimeString(2, 2), giving
                    // "Patients who have a Consent Date > 2 months ago".
                    text = String.Format(outString, GetTimeString(ConsentDateNum, ConsentDateType + 1));
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHavePreviousQuestionnaireResponse_ago:
                    outString = m_reportSectionsAndOrderText[index];
                    text = String.Format(outString, GetTimeString(ResponseNum, ResponseType + 1));
                    break;
                case EHuddleSectionAndOrder.PatientsWhoDoNotHave_PhoneNum:
                    outString = m_reportSectionsAndOrderText[index];
                    // The placeholder takes the joined phone type list, for example "Patients who
                    // do not have a Home or Mobile Phone #".
                    text = String.Format(outString, GetPhoneTypesString());
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveAccountBalanceOver_Size:
                    outString = m_reportSectionsAndOrderText[index];
                    // The template already contains the "$", so the placeholder takes only what
                    // GetMoneyString returns for AccountBalance.
                    text = String.Format(outString, Utilities.GetMoneyString(AccountBalance));
                    break;
                default:
                    text = m_reportSectionsAndOrderText[index];
                    break;
            }
            // Falls back to the unformatted template when the switch produced an empty caption.
            if (text.Length < 1)
            {
                text = outString;
            }
            return text;
        }
        /// <summary>
        /// Builds a readable list of the chosen phone types, joining items with ", " and putting "
        /// or " before the last one. With AllPhoneNumberTypes set it gives "Home, Work, FAX, Mobile
        /// or Other"; with selections {0, 3} it gives "Home or Mobile"; with no selections and the
        /// All flag off it returns an empty string.
        /// </summary>
        public string GetPhoneTypesString()
        {
            string retVal = "";
            int numTypes = PhoneNumberTypesSelected.Count;
            // In the All case the loop runs over the name array itself, so i is a name position
            // rather than an index into the selections.
            if (AllPhoneNumberTypes) numTypes = PhoneNumberTypes.Length;
            int numAdded = 0;
            for (int i = 0; i < numTypes; ++i)
            {
                // Selected indexes beyond the name array are skipped and add no text.
                if (AllPhoneNumberTypes || PhoneNumberTypesSelected[i] < PhoneNumberTypes.Length)
                {
                    numAdded++;
                    if (numAdded > 1)
                    {
                        // Chooses " or " only when this item brings the added count up to the loop
                        // count, which is what makes the last item read "... or Other".
                        if (numAdded == numTypes)
                        {
                            retVal += " or ";
                        }
                        else
                        {
                            retVal += ", ";
                        }
                    }
                    if (AllPhoneNumberTypes)
                    {
                        retVal += PhoneNumberTypes[i];
                    }
                    else
                    {
                        retVal += PhoneNumberTypes[PhoneNumberTypesSelected[i]];
                    }
                }
            }
            return retVal;
        }
        /// <summary>
        /// True for every index while AllPhoneNumberTypes is set. Otherwise it is true only if
        /// typeIndex appears in PhoneNumberTypesSelected among entries that fall inside the name
        /// array; duplicate selections give the same result.
        /// </summary>
        public bool PhoneTypeSelected(int typeIndex)
        {
            bool outBool = false;
            if (AllPhoneNumberTypes) outBool = true;
            if (!AllPhoneNumberTypes)
            {
                int i = 0;
                for (i = 0; i < PhoneNumberTypesSelected.Count; ++i)
                {
                    if (PhoneNumberTypesSelected[i] < PhoneNumberTypes.Length)
                    {
                        if (PhoneNumberTypesSelected[i] == typeIndex)
                        {
                            outBool = true;
                        }
                    }
                }
            }
            return outBool;
        }
        /// <summary>
        /// Returns true when provID is a selected dentist or a selected hygienist, so one check
        /// covers both provider lists.
        /// </summary>
        public bool IsProviderSelected(string provID)
        {
            bool isSelected = false;
            // With both All flags set, every ID counts as selected without looking at any roster,
            // even an ID that is in neither AllDentistIDs nor AllHygienistIDs.
            if (AllDentists && AllHygienists)
            {
                isSelected = true;
            }
            else
            {
                if (IsDentistSelected(provID) || IsHygienistSelected(provID))
                {
                    isSelected = true;
                }
            }
            return isSelected;
        }
        /// <summary>
        /// Searches AllDentistIDs when AllDentists is set, otherwise DentistsSelected, and stops at
        /// the first match. An empty list gives false.
        /// </summary>
        public bool IsDentistSelected(string provID)
        {
            bool isSelected = false;
            int i;
            if (AllDentists)
            {
                for (i = 0; i < AllDentistIDs.Count && !isSelected; i++)
                {
                    // String.Compare with no options is case-sensitive, so "d1" does not match
                    // "D1"; two nulls compare equal.
                    if (String.Compare(provID, AllDentistIDs[i]) == 0)
                    {
                        isSelected = true;
                    }
                }
            }
            else
            {
                for (i = 0; i < DentistsSelected.Count && !isSelected; i++)
                {
                    if (String.Compare(provID, DentistsSelected[i]) == 0)
                    {
                        isSelected = true;
                    }
                }
            }
            return isSelected;
        }
        /// <summary>
        /// Same search as IsDentistSelected, over AllHygienistIDs when AllHygienists is set and
        /// otherwise over HygienistsSelected.
        /// </summary>
        public bool IsHygienistSelected(string provID)
        {
            bool isSelected = false;
            int i;
            if (AllHygienists)
            {
                for (i = 0; i < AllHygienistIDs.Count && !isSelected; i++)
                {
                    if (String.Compare(provID, AllHygienistIDs[i]) == 0)
                    {
                        isSelected = true;
                    }
                }
            }
            else
            {
                for (i = 0; i < HygienistsSelected.Count && !isSelected; i++)
                {
                    if (String.Compare(provID, HygienistsSelected[i]) == 0)
                    {
                        isSelected = true;
                    }
                }
            }
            return isSelected;
        }
        /// <summary>
        /// Looks up the check state stored beside the section in the parallel lists. A section that
        /// is absent returns false, and if a section appears more than once the last occurrence
        /// decides.
        /// </summary>
        public bool IsSelectionChecked(EHuddleSectionAndOrder section)
        {
            bool checkState = false;
            int i = -1;
            // Bounded by the shorter list, so a check-state list shorter than the order list
            // leaves the trailing sections reading as unchecked.
            for (i = 0; (i < SectionsAndOrderSavedOrder.Count && i < SectionsAndOrderCheckState.Count); i++)
            {
                if (SectionsAndOrderSavedOrder[i] == section)
                {
                    checkState = SectionsAndOrderCheckState[i];
                }
            }
            return checkState;
        }
        /// <summary>
        /// Returns a new HuddleOptions built from this one's type, phone, status, continuing-care
        /// and billing selections, its numeric thresholds, its sort settings and its section lists.
        /// Each list in the copy is a separate list, so later changes to one instance's lists do
        /// not show in the other.
        /// </summary>
        public HuddleOptions Copy()
        {
            // The new instance has already run the constructor's defaults, so any property not
            // assigned below keeps its default value rather than this instance's value.
            HuddleOptions outOptions = new HuddleOptions();
            int i;

            outOptions.AllAppointmentTypes = AllAppointmentTypes;
            // When the All flag is set the copy's selected list stays empty; the flag alone
            // carries the choice.
            if (!AllAppointmentTypes)
            {
                for (i = 0; i < AppointmentTypesSelected.Count; i++)
                {
                    outOptions.AppointmentTypesSelected.Add(AppointmentTypesSelected[i]);
                }
            }

            outOptions.AllPhoneNumberTypes = AllPhoneNumberTypes;
            if (!AllPhoneNumberTypes)
            {
                for (i = 0; i < PhoneNumberTypesSelected.Count; i++)
                {
                    outOptions.PhoneNumberTypesSelected.Add(PhoneNumberTypesSelected[i]);
                }
            }

            outOptions.AllApptStatusesSelected = AllApptStatusesSelected;
            if (!AllApptStatusesSelected)
            {
                for (i = 0; i < ApptStatusesSelected.Count; i++)
                {
                    outOptions.ApptStatusesSelected.Add(ApptStatusesSelected[i]);
                }
            }

            outOptions.AllContinuingCareTypes = AllContinuingCareTypes;
            if (!AllContinuingCareTypes)
            {
                // The selected continuing-care indexes and their IDs are copied together, and both
                // are skipped when AllContinuingCareTypes is set.
                for (i = 0; i < ContinuingCareTypesSelected.Count; i++)
                {
                    outOptions.ContinuingCareTypesSelected.Add(ContinuingCareTypesSelected[i]);
                }
                for (i = 0; i < IDsForContinuingCareTypes.Count; i++)
                {
                    outOptions.IDsForContinuingCareTypes.Add(IDsForContinuingCareTypes[i]);
                }
            }

            outOptions.AllBillingTypes = AllBillingTypes;
            if (!AllBillingTypes)
            {
                for (i = 0; i < BillingTypesSelected.Count; i++)
                {
                    outOptions.BillingTypesSelected.Add(BillingTypesSelected[i]);
                }
            }

            outOptions.MissedAppts = MissedAppts;
            outOptions.ConsentDateNum = ConsentDateNum;
            outOptions.ConsentDateType = ConsentDateType;
            outOptions.ResponseNum = ResponseNum;
            outOptions.ResponseType = ResponseType;
            outOptions.BirthdayNum = BirthdayNum;
            outOptions.BirthdayType = BirthdayType;
            outOptions.AccountBalance = AccountBalance;

            outOptions.SortOptions = SortOptions;
            outOptions.UseAppointmentsFor = UseAppointmentsFor;

            outOptions.SectionsAndOrderSavedOrder.Clear();
            outOptions.SectionsAndOrderCheckState.Clear();
            foreach (EHuddleSectionAndOrder so in SectionsAndOrderSavedOrder)
            {
                outOptions.SectionsAndOrderSavedOrder.Add(so);
            }
            foreach (bool cs in SectionsAndOrderCheckState)
            {
                outOptions.SectionsAndOrderCheckState.Add(cs);
            }

            return outOptions;
        }
        #endregion
        #region Internal Themes
        /// <summary>
        /// Builds a fresh instance on every read. The constructor's SetDefaultValues has already
        /// set the section order, the All flags and the unit defaults, and this getter adds the
        /// report-part switches, the name and the balance threshold. HuddleSettingManager caches
        /// the first result.
        /// </summary>
        internal static HuddleOptions DefaultTheme
        {
            get
            {
                // Put the default settings here
                HuddleOptions defaultTheme = new HuddleOptions();
                // This name is what HuddleSettingManager.GetDefaultThemeName reports.
                defaultTheme.ThemeName = "Default";
                defaultTheme.ThemeType = EThemeType.DailyHuddle;

                // Huddle Options
                defaultTheme.ByEntryDate = true;
                defaultTheme.AllDentists = true;
                defaultTheme.AllHygienists = true;
                defaultTheme.AllContinuingCareTypes = true;
                defaultTheme.AllBillingTypes = true;
                defaultTheme.CoverPage = true;
                defaultTheme.RouteSlip = true;
                defaultTheme.TodaysAppointments = 1;
                defaultTheme.DailyHuddleSummary = true;
                defaultTheme.AppointmentNote = true;
                defaultTheme.Production = true;
                defaultTheme.IncludeProcDentDetail = false;
                defaultTheme.IncludeProcHygDetail = false;
                defaultTheme.Collections = true;
                defaultTheme.CaseAcceptance = true;
                defaultTheme.NewPatients = true;
                defaultTheme.IncludeNewPatDetail = false;
                defaultTheme.Scheduling = true;
                defaultTheme.IncludeSchedulingDentDetail = false;
                defaultTheme.IncludeSchedulingHygDetail = false;
                defaultTheme.ScheduledPatientSummary = true;
                defaultTheme.IncludeAllScheduledPatients = false;
                defaultTheme.ScheduledPatientsList = false;
                defaultTheme.IncludePatientPhoneList = false;
                // The account-balance caption therefore reads "over $" followed by
                // GetMoneyString's text for 10.
                defaultTheme.AccountBalance = 10;
                // the least count the setup dialog shows and restores
                defaultTheme.MissedAppts = 1;
                return defaultTheme;
            }
        }
        #endregion
        /// <summary>
        /// Resets the section order to enum order with a chosen subset unchecked, turns on every
        /// All flag and sets the unit indexes and TodaysAppointments. Properties not named here
        /// keep their current values.
        /// </summary>
        public void SetDefaultValues()
        {
            SectionsAndOrderSavedOrder.Clear();
            SectionsAndOrderCheckState.Clear();
            // Enum.GetValues returns the members sorted by underlying value, which matches the
            // caption array positions used by GetSortOrderString.
            EHuddleSectionAndOrder[] tmp_order = (EHuddleSectionAndOrder[])Enum.GetValues(typeof(EHuddleSectionAndOrder));
            foreach (EHuddleSectionAndOrder so in tmp_order)
            {
                SectionsAndOrderSavedOrder.Add(so);
                // Every section starts checked and is added at the same time as its order entry,
                // so the two lists stay the same length.
                SectionsAndOrderCheckState.Add(true);
            }
            // The starting value is only a placeholder; the loop overwrites it from the saved
            // order on every pass.
            EHuddleSectionAndOrder tempSection = EHuddleSectionAndOrder.AppointmentsWithSelectedStatus;
            for (int i = 0; (i < SectionsAndOrderSavedOrder.Count && i < SectionsAndOrderCheckState.Count); i++)
            {
                tempSection = SectionsAndOrderSavedOrder[i];
                // The sections listed below are switched off by default; every section not named
                // here stays checked.
                switch (tempSection)
                {
                    case EHuddleSectionAndOrder.AppointmentsWithSelectedStatus:
                        SectionsAndOrderCheckState[i] = false;
                        break;
                    case EHuddleSectionAndOrder.AppointmentsWithSelectedType:
                        SectionsAndOrderCheckState[i] = false;
                        break;
                    case EHuddleSectionAndOrder.PatientsWhoHavePatientFamilyAlerts:
                        SectionsAndOrderCheckState[i] = false;
                        break;
                    case EHuddleSectionAndOrder.PatientsWhoHaveNoteInFamilyFile:
                        SectionsAndOrderCheckState[i] = false;
                        break;
                    case EHuddleSectionAndOrder.PatientsWithBirthdayWithin:
                        SectionsAndOrderCheckState[i] = false;
                        break;
                    case EHuddleSectionAndOrder.PatientsWhoWereReferredToAnotherProviderAtPreviousAppointment:
                        SectionsAndOrderCheckState[i] = false;
                        break;
                    case EHuddleSectionAndOrder.PatientsWhoHaveConsentDate_ago:
                        SectionsAndOrderCheckState[i] = false;
                        break;
                    case EHuddleSectionAndOrder.PatientsWhoHavePreviousQuestionnaireResponse_ago:
                        SectionsAndOrderCheckState[i] = false;
                        break;
                    case EHuddleSectionAndOrder.PatientsWhoHaveNoEmailAddress:
                        SectionsAndOrderCheckState[i] = false;
                        break;
                    case EHuddleSectionAndOrder.PatientsWhoDoNotHave_PhoneNum:
                        SectionsAndOrderCheckState[i] = false;
                        break;
                    case EHuddleSectionAndOrder.PatientsWhoHaveNoInsurance:
                        SectionsAndOrderCheckState[i] = false;
                        break;
                    case EHuddleSectionAndOrder.PatientsWhoHaveAccountBalanceOver_Size:
                        SectionsAndOrderCheckState[i] = false;
                        break;
                    case EHuddleSectionAndOrder.PatientsWhoHaveFamilyPaymentAgreementPastDue:
                        SectionsAndOrderCheckState[i] = false;
                        break;
                    case EHuddleSectionAndOrder.PatientsWhoHaveGuarantorNoteInLedger:
                        SectionsAndOrderCheckState[i] = false;
                        break;
                    case EHuddleSectionAndOrder.PatientsWhoHaveSelectedBillingType:
                        SectionsAndOrderCheckState[i] = false;
                        break;
                }
            }

            // Set All Checkboxes on the Options form
            ByEntryDate = true;
            // All-flags mean no per-item filtering; the matching selected lists are neither
            // cleared nor read while these are true.
            AllDentists = true;
            AllHygienists = true;
            AllContinuingCareTypes = true;
            AllAppointmentTypes = true;
            AllPhoneNumberTypes = true;
            AllApptStatusesSelected = true;
            AllBillingTypes = true;

            // Set Numbers/combos on Options Form
            BirthdayType = 2;
            // ResponseType and ConsentDateType 2 become years after GetSortOrderString adds 1,
            // while BirthdayType 2 stays months.
            ResponseType = 2;
            ConsentDateType = 2;
            TodaysAppointments = 1;

        }
    }

    /// <summary>
    /// Holds the one shared manager through which callers get the default and current Daily Huddle
    /// themes. Its private constructor means TheInstance is the only way in.
    /// </summary>
    public class HuddleSettingManager : ISettingsManager
    {
        /// <summary>
        /// Created once when the class is first used, so every caller shares the same cached
        /// themes.
        /// </summary>
        private static HuddleSettingManager _theInstance = new HuddleSettingManager();
        private HuddleOptions _startupTheme; // tracks which theme is currently used
        /// <summary>
        /// Filled on first request from HuddleOptions.DefaultTheme and reused afterwards.
        /// </summary>
        private HuddleOptions _default;

        private HuddleSettingManager()
        {
        }

        #region ISettingsManager Members

        public static HuddleSettingManager TheInstance
        {
            get { return _theInstance; }
        }

        /// <summary>
        /// Lazily falls back to the default theme when no theme has been set.
        /// </summary>
        public ITheme CurrentTheme
        {
            get
            {
                if (_startupTheme == null)
                {
                    // Stores the cached default object itself, not a copy, so changes made through
                    // CurrentTheme also show up through GetDefaultTheme until another theme is
                    // assigned.
                    _startupTheme = GetDefaultTheme() as HuddleOptions;
                }
                return _startupTheme;
            }

            // A theme that is not a HuddleOptions becomes null here, so the next read falls back
            // to the default theme again.
            set { _startupTheme = value as HuddleOptions; }
        }

        /// <summary>
        /// Reads HuddleOptions.DefaultTheme only once; later calls return the same instance.
        /// </summary>
        public ITheme GetDefaultTheme()
        {
            if (_default == null)
            {
                _default = HuddleOptions.DefaultTheme;
            }
            return _default;
        }

        public string GetDefaultThemeName()
        {
            // Called for its side effect of filling _default, which the next line reads. The
            // result is therefore "Default" unless that cached object has been renamed.
            GetDefaultTheme();
            return _default.ThemeName;
        }
        #endregion
    }
}
