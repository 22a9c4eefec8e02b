/*
 * Edits a huddle-options object through a fixed-size dialog and copies the edited values back into
 * it when OK is pressed. The constructor fills every list and combo box from the database data,
 * loads the saved options into the controls, and then enables each filter group box according to
 * whether its report section is checked. The list of section enums in
 * m_tmpSectionsAndOrderSavedOrder is kept parallel to the checked list box. Every move, relabel,
 * check and save relies on position i in one matching position i in the other. The
 * m_listBoxChanging flag stops the All check boxes and their list boxes from driving each other in
 * a loop, and m_somethingChanged decides whether OK writes anything back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ComponentModel;

using Rallato.ReportBase;

namespace RptDailyHuddle
{
	/// <summary>
	/// Summary description for AppointedPatListSetup.
	/// </summary>
	public class AppointedPatListSetup : System.Windows.Forms.Form
	{
        /// <summary>
        /// Windows list-box message that sets tab stops; it is sent to the recall-type and status
        /// lists so that text after a tab lines up in a second column.
        /// </summary>
        private const int	LB_SETTABSTOPS	= 402;
        private const string helpfile = "Office.chm";
        private const string Setting_up_the_scheduled_patients_summary_and_lists = "11";
        /// <summary>
        /// Raw user32 SendMessage, used only to pass an array of tab stops by reference to its
        /// first element.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int SendMessage(int hWnd, int wMsg, int wParam, ref int lParam);

        //Fields
        private bool m_listBoxChanging;

        //Properties
        public bool m_somethingChanged { get; private set; }

        //Structures
        DatabaseData m_databaseData;
        /// <summary>
        /// Options object taken from the database data at construction; besides holding settings,
        /// it supplies the date-type names, phone-type names, section caption formats and time
        /// strings used to build labels.
        /// </summary>
        HuddleOptions m_filter;
        /// <summary>
        /// Working copy of the section order, one enum per row of checkedListBoxSectionOrder and in
        /// the same order; it is written to the options only on save.
        /// </summary>
        List<EHuddleSectionAndOrder> m_tmpSectionsAndOrderSavedOrder;

		/// <summary>
		/// Order matters here: the lists must be filled before SetHuddleOptions can select saved
		/// indices in them, and the section list must exist before group boxes can be enabled from
		/// its check states.
		/// </summary>
		public AppointedPatListSetup(DatabaseData databaseData)
		{
            InitializeComponent();

            m_databaseData = databaseData;
            m_filter = databaseData.m_filterOptions;
            m_tmpSectionsAndOrderSavedOrder = new List<EHuddleSectionAndOrder>();

            FillComboBoxes();
            FillContCareListBox();
            FillApptTypesListBox();
            FillPhoneNumTypesListBox();
            FillApptStatusesListBox();
            FillBillingTypesListBox();
            m_listBoxChanging = false;
            // Setting the up-downs and combo boxes raises their changed handlers here; the section
            // list is still empty at this point, so ResetSortOrderString finds nothing to relabel,
            // and the captions are built afterwards by FillSortOrderListBox from the final values.
            SetHuddleOptions(m_databaseData.m_filterOptions);

            // this needs to go after SetHuddleOptions, otherwise, the groupBoxes will not show up
            EnableUpDownButtons();
            // Check boxes set while SetHuddleOptions held m_listBoxChanging did not reach
            // EnableGroupBox, so every group box is synced here from the finished list.
            EnableGroupBoxes();

            // The control assignments above fire handlers that set the flag, so it is cleared
            // last; an untouched dialog then saves nothing on OK.
            m_somethingChanged = false;
        }

        /// <summary>
        /// Pushes saved options into the controls with m_listBoxChanging held true. Setting an All
        /// check box then does not clear the list, and selecting list rows does not flip the All
        /// box.
        /// </summary>
        public void SetHuddleOptions(HuddleOptions options)
        {
            m_listBoxChanging = true;

            // Fill in the listBoxes first since the All checkboxes might be changed
            // while setting the selections from the checked lists.
            int i = 0;
            // For every list the All box is set before any rows, and rows are selected only when
            // All is off, so a saved All setting leaves the list with no selection.
            checkBoxAllApptTypes.Checked = options.AllAppointmentTypes;
            if (!options.AllAppointmentTypes)
            {
                for (i = 0; i < options.AppointmentTypesSelected.Count; i++)
                {
                    // Saved indices at or beyond the current item count are skipped without error,
                    // which happens when the type table has shrunk since the options were saved.
                    if (options.AppointmentTypesSelected[i] < listBoxAppointmentTypes.Items.Count)
                    {
                        listBoxAppointmentTypes.SetSelected(options.AppointmentTypesSelected[i], true);
                    }
                }
            }

            checkBoxAllPhoneNumTypes.Checked = options.AllPhoneNumberTypes;
            if (!options.AllPhoneNumberTypes)
            {
                for (i = 0; i < options.PhoneNumberTypesSelected.Count; i++)
                {
                    if (options.PhoneNumberTypesSelected[i] < listBoxPhoneNumTypes.Items.Count)
                    {
                        listBoxPhoneNumTypes.SetSelected(options.PhoneNumberTypesSelected[i], true);
                    }
                }
            }

            checkBoxAllApptStatuses.Checked = options.AllApptStatusesSelected;
            if (!options.AllApptStatusesSelected)
            {
                for (i = 0; i < options.ApptStatusesSelected.Count; i++)
                {
                    if (options.ApptStatusesSelected[i] < listBoxAppointmentStatuses.Items.Count)
                    {
                        listBoxAppointmentStatuses.SetSelected(options.ApptStatusesSelected[i], true);
                    }
                }
            }

            checkBoxAllCCTypes.Checked = options.AllContinuingCareTypes;
            if (!options.AllContinuingCareTypes)
            {
                for (i = 0; i < options.ContinuingCareTypesSelected.Count; i++)
                {
                    if (options.ContinuingCareTypesSelected[i] < listBoxCCTypes.Items.Count)
                    {
                        listBoxCCTypes.SetSelected(options.ContinuingCareTypesSelected[i], true);
                    }
                }
            }

            checkBoxAllBillingTypes.Checked = options.AllBillingTypes;
            if (!options.AllBillingTypes)
            {
                for (i = 0; i < options.BillingTypesSelected.Count; i++)
                {
                    // Billing types are stored one-based, so a stored 3 selects list row 2, and a
                    // stored 0 or a value above the row count is ignored.
                    if (options.BillingTypesSelected[i] >= 1 && options.BillingTypesSelected[i] <= listBoxBillingTypes.Items.Count)
                    {
                        listBoxBillingTypes.SetSelected(options.BillingTypesSelected[i] - 1, true);
                    }
                }
            }

            // Huddle Tab
            MissedAppointments = options.MissedAppts;
            // The property setter clamps to the up-down's 1–99 range and fixes the singular or
            // plural form of the combo items; a saved 0 therefore shows as 1.
            ConsentDate = options.ConsentDateNum;
            // A saved type index outside the combo's items leaves the default selection from
            // FillComboBoxes in place.
            if (options.ConsentDateType < comboBoxConsentDate.Items.Count)
            {
                comboBoxConsentDate.SelectedIndex = options.ConsentDateType;
            }

            Questionnaire = options.ResponseNum;
            if (options.ResponseType < comboBoxQuestionnaire.Items.Count)
            {
                comboBoxQuestionnaire.SelectedIndex = options.ResponseType;
            }

            Birthday = options.BirthdayNum;
            if (options.BirthdayType < comboBoxBirthday.Items.Count)
            {
                comboBoxBirthday.SelectedIndex = options.BirthdayType;
            }

            textBoxAccountBalance.Text = Utilities.GetMoneyString(options.AccountBalance);

            // Sort codes: 0 selects provider, 1 selects date/time, and any other value selects
            // patient.
            if (options.SortOptions == 0)
            {
                radioByProvider.Checked = true;
            }
            else if (options.SortOptions == 1)
            {
                radioByDateTime.Checked = true;
            }
            else
            {
                radioByPatient.Checked = true;
            }

            // Day codes: 1 means tomorrow only, 2 means both days, and 0 or any other value means
            // today only.
            if (options.UseAppointmentsFor == 1)
            {
                checkBoxToday.Checked = false;
                checkBoxTomorrow.Checked = true;
            }
            else if (options.UseAppointmentsFor == 2)
            {
                checkBoxToday.Checked = true;
                checkBoxTomorrow.Checked = true;
            }
            else // 0 or default
            {
                checkBoxToday.Checked = true;
                checkBoxTomorrow.Checked = false;
            }

            // Builds the section rows from the saved order and check states while the guard flag
            // is still set, so their ItemCheck events do not toggle group boxes one by one.
            FillSortOrderListBox(options.SectionsAndOrderSavedOrder, options.SectionsAndOrderCheckState);

            m_listBoxChanging = false;
        }

        /// <summary>
        /// Copies the control state into filterOptions. Each index list is cleared and refilled, so
        /// earlier selections never linger, and a list stays empty whenever its All box is checked.
        /// </summary>
        public void SaveHuddleOptions(ref HuddleOptions filterOptions)
        {
            int count = 0;

            // List Boxes
            filterOptions.AllAppointmentTypes = checkBoxAllApptTypes.Checked;
            filterOptions.AppointmentTypesSelected.Clear();
            if (!checkBoxAllApptTypes.Checked)
            {
                for (count = 0; count < listBoxAppointmentTypes.Items.Count; count++)
                {
                    if (listBoxAppointmentTypes.GetSelected(count))
                    {
                        filterOptions.AppointmentTypesSelected.Add(count);
                    }
                }
            }

            filterOptions.AllPhoneNumberTypes = checkBoxAllPhoneNumTypes.Checked;
            filterOptions.PhoneNumberTypesSelected.Clear();
            if (!checkBoxAllPhoneNumTypes.Checked)
            {
                for (count = 0; count < listBoxPhoneNumTypes.Items.Count; count++)
                {
                    if (listBoxPhoneNumTypes.GetSelected(count))
                    {
                        filterOptions.PhoneNumberTypesSelected.Add(count);
                    }
                }
            }

            filterOptions.AllApptStatusesSelected = checkBoxAllApptStatuses.Checked;
            filterOptions.ApptStatusesSelected.Clear();
            if (!checkBoxAllApptStatuses.Checked)
            {
                for (count = 0; count < listBoxAppointmentStatuses.Items.Count; count++)
                {
                    if (listBoxAppointmentStatuses.GetSelected(count))
                    {
                        filterOptions.ApptStatusesSelected.Add(count); //first is <none>
                    }
                }
            }

            // Recall-type rows are stored by list position; FillContCareListBox filled
            // IDsForContinuingCareTypes in the same order, so position i maps to ID i.
            filterOptions.AllContinuingCareTypes = checkBoxAllCCTypes.Checked;
            filterOptions.ContinuingCareTypesSelected.Clear();
            if (!checkBoxAllCCTypes.Checked)
            {
                for (count = 0; count < listBoxCCTypes.Items.Count; count++)
                {
                    if (listBoxCCTypes.GetSelected(count))
                    {
                        filterOptions.ContinuingCareTypesSelected.Add(count);
                    }
                }
            }

            filterOptions.AllBillingTypes = checkBoxAllBillingTypes.Checked;
            filterOptions.BillingTypesSelected.Clear();
            if (!checkBoxAllBillingTypes.Checked)
            {
                for (count = 0; count < listBoxBillingTypes.Items.Count; count++)
                {
                    if (listBoxBillingTypes.GetSelected(count))
                    {
                        // Stored one-based to match the number shown before each billing row; row
                        // 0 is saved as 1.
                        filterOptions.BillingTypesSelected.Add(count + 1); // count starts at 0, this is for SOAP ID
                    }
                }
            }

            // Huddle Tab
            filterOptions.MissedAppts = this.MissedAppointments;
            filterOptions.ConsentDateNum = this.ConsentDate;
            filterOptions.ConsentDateType = comboBoxConsentDate.SelectedIndex;
            filterOptions.ResponseNum = this.Questionnaire;
            filterOptions.ResponseType = comboBoxQuestionnaire.SelectedIndex;
            filterOptions.BirthdayNum = this.Birthday;
            filterOptions.BirthdayType = comboBoxBirthday.SelectedIndex;
            try
            {
                // Uses the current culture. btnOK_Click validates and reformats the text before
                // this runs, and any text that still fails to parse is saved as 10.
                filterOptions.AccountBalance = decimal.Parse(textBoxAccountBalance.Text);
            }
            catch
            {
                filterOptions.AccountBalance = 10;
            }

            if (radioByProvider.Checked)
            {
                filterOptions.SortOptions = 0;
            }
            else if (radioByDateTime.Checked)
            {
                filterOptions.SortOptions = 1;
            }
            else
            {
                filterOptions.SortOptions = 2;
            }

            // Inverse of the day mapping in SetHuddleOptions; both boxes clear would save 0, but
            // btnOK_Click refuses to get here in that case.
            if (checkBoxTomorrow.Checked && !checkBoxToday.Checked)
            {
                filterOptions.UseAppointmentsFor = 1;
            }
            else if (checkBoxToday.Checked && checkBoxTomorrow.Checked)
            {
                filterOptions.UseAppointmentsFor = 2;
            }
            else
            {
                filterOptions.UseAppointmentsFor = 0;
            }

            SaveSortOrderListBox(ref filterOptions);
        }

        #region Fill Lists and ComboBoxes
        /// <summary>
        /// Splits the shared date-type names between the combos. With five names d0 to d4, the
        /// birthday combo gets d0, d1 and d2, while the consent and questionnaire combos get d1 to
        /// d4. That one-slot offset is why GetSortOrderString adds 1 to the latter two indices.
        /// </summary>
        private void FillComboBoxes()
        {
            int count = 0;
            foreach (string dateType in m_filter.m_dateTypes)
            {
                if (count < 3)
                {
                    comboBoxBirthday.Items.Add(dateType);
                }

                if (count > 0)
                {
                    comboBoxConsentDate.Items.Add(dateType);
                    comboBoxQuestionnaire.Items.Add(dateType);
                }

                count++;
            }

            // Index 2 picks d2 in the birthday combo but d3 in the other two, so m_dateTypes needs
            // at least four names, or these assignments throw.
            comboBoxBirthday.SelectedIndex = 2; //years
            comboBoxConsentDate.SelectedIndex = 2; //years
            comboBoxQuestionnaire.SelectedIndex = 2; //years
        }

        /// <summary>
        /// Rebuilds the working section order and appends one checked row per caption. Rows at or
        /// beyond the saved check-state count default to checked.
        /// </summary>
        private void FillSortOrderListBox(List<EHuddleSectionAndOrder> sortOrderList, List<bool> checkedStateList)
        {
            int count = 0;
            string theItem;

            //clear the stored list of sections
            m_tmpSectionsAndOrderSavedOrder.Clear();

            //copy the selection stored in the database data
            foreach (EHuddleSectionAndOrder section in sortOrderList)
            {
                m_tmpSectionsAndOrderSavedOrder.Add(section);
            }

            //if there are strings that have just been added since the last setting was saved add them now
            for (count = m_tmpSectionsAndOrderSavedOrder.Count; (count < m_filter.m_reportSectionsAndOrderTextCapital.Length && count < m_databaseData.m_huddleSectionsAndOrderEnums.Length); count++)
            {
                // Sections are added by position: with 10 saved and 12 captions, enums at
                // positions 10 and 11 of m_huddleSectionsAndOrderEnums are appended, whether or
                // not they already appear in the saved order.
                m_tmpSectionsAndOrderSavedOrder.Add(m_databaseData.m_huddleSectionsAndOrderEnums[count]);
            }

            //fill in the checkedlistbox
            for (count = 0; count < m_filter.m_reportSectionsAndOrderTextCapital.Length; count++)
            {
                // One row is made per caption, so the working list must hold at least as many
                // entries as there are captions; the loop above fills it up to that count when the
                // enum array is long enough.
                theItem = GetSortOrderString(m_tmpSectionsAndOrderSavedOrder[count]);
                checkedListBoxSectionOrder.Items.Add(theItem);

                //set the check box state
                if (count < checkedStateList.Count)
                {
                    checkedListBoxSectionOrder.SetItemChecked(count, checkedStateList[count]);
                }
                else
                {
                    checkedListBoxSectionOrder.SetItemChecked(count, true);
                }
            }
        }

        /// <summary>
        /// Relabels one section row after a value it shows has changed. It finds the section's
        /// position in the working list and replaces the row text at that same position, which
        /// holds because the two lists are kept parallel. If the section is not in the list,
        /// nothing changes.
        /// </summary>
        private void ResetSortOrderString(EHuddleSectionAndOrder selection)
        {
            int count = 0;
            bool found = false;


            //test if the string is in the temp section list
            for (count = 0; count < m_tmpSectionsAndOrderSavedOrder.Count && found == false; count++)
            {
                if (selection == m_tmpSectionsAndOrderSavedOrder[count])
                {
                    found = true;
                    //reset the string in the checked list box
                    string theItem;

                    theItem = GetSortOrderString(selection);
                    // Mono drops the check state of a replaced row, so it is put back
                    bool isChecked = this.checkedListBoxSectionOrder.GetItemChecked(count);
                    this.checkedListBoxSectionOrder.Items[count] = theItem;
                    this.checkedListBoxSectionOrder.SetItemChecked(count, isChecked);
                }
            }
        }

        /// <summary>
        /// Saves the order from the working enum list and the check states by row position; because
        /// moves keep both lists aligned, state i belongs to section i.
        /// </summary>
        private void SaveSortOrderListBox(ref HuddleOptions filterOptions)
        {
            //add the section enum in the same order as the selected strings in the list box
            filterOptions.SectionsAndOrderSavedOrder.Clear();
            foreach (EHuddleSectionAndOrder section in m_tmpSectionsAndOrderSavedOrder)
            {
                filterOptions.SectionsAndOrderSavedOrder.Add(section);
            }

            //add the checked state for the items in the list box - (lParam1)
            filterOptions.SectionsAndOrderCheckState.Clear();
            for (int i = 0; i < this.checkedListBoxSectionOrder.Items.Count; i++)
            {
                filterOptions.SectionsAndOrderCheckState.Add(this.checkedListBoxSectionOrder.GetItemChecked(i));
            }
        }

        /// <summary>
        /// Reads and writes the missed-appointment threshold through its up-down; the setter clamps
        /// out-of-range values instead of throwing.
        /// </summary>
        public int MissedAppointments
        {
            get
            {
                return (int)this.UpDownMissedAppts.Value;
            }
            set
            {
                SetUpdown(this.UpDownMissedAppts, value);
            }
        }
        /// <summary>
        /// The setter updates the plural form directly because, if the clamped value equals the
        /// current one, ValueChanged does not fire and its handler's ChangeToPlural call would not
        /// run.
        /// </summary>
        public int ConsentDate
        {
            get
            {
                return (int)this.UpDownConsentDate.Value;
            }
            set
            {
                SetUpdown(this.UpDownConsentDate, value);
                ChangeToPlural((int)this.UpDownConsentDate.Value, comboBoxConsentDate);
            }
        }
        public int Questionnaire
        {
            get
            {
                return (int)this.UpDownQuestionnaire.Value;
            }
            set
            {
                SetUpdown(this.UpDownQuestionnaire, value);
                ChangeToPlural((int)this.UpDownQuestionnaire.Value, comboBoxQuestionnaire);
            }
        }
        public int Birthday
        {
            get
            {
                return (int)this.UpDownBirthday.Value;
            }
            set
            {
                SetUpdown(this.UpDownBirthday, value);
                ChangeToPlural((int)this.UpDownBirthday.Value, comboBoxBirthday);
            }
        }

        /// <summary>
        /// Clamps to the control's range before assigning, because NumericUpDown.Value throws
        /// outside Minimum..Maximum; with the designer's 1–99 range, 150 becomes 99 and 0 becomes
        /// 1.
        /// </summary>
        private void SetUpdown(NumericUpDown upDownCtrl, decimal value)
        {
            if (value < upDownCtrl.Minimum)
            {
                upDownCtrl.Value = upDownCtrl.Minimum;
            }
            else if (value > upDownCtrl.Maximum)
            {
                upDownCtrl.Value = upDownCtrl.Maximum;
            }
            else
            {
                upDownCtrl.Value = value;
            }
        }
        #endregion
        #region Get the SortOrderString
        /// <summary>
        /// Prepend Sort order to huddle string
        /// </summary>
        /// <param name="selection"></param>
        /// <returns></returns>
        private string GetSortOrderString(EHuddleSectionAndOrder selection)
        {
            string format = "";
            string theItem = "";
            // The enum's numeric value indexes the caption array directly, so captions must be
            // stored in enum order whatever the current row order is.
            int theIndex = (int)selection;

            switch (selection)
            {
                case EHuddleSectionAndOrder.PatientsWithMoreThan_MissedAppointments:
                    format = m_filter.m_reportSectionsAndOrderTextCapital[theIndex];
                    if (MissedAppointments == 1)
                    {
                        // With a count of exactly 1, the last character of the caption format is
                        // dropped before formatting.
                        format = format.Substring(0, format.Length - 1);
                    }
                    theItem = string.Format(format, MissedAppointments);
                    break;
                case EHuddleSectionAndOrder.PatientsWithBirthdayWithin:
                    format = m_filter.m_reportSectionsAndOrderTextCapital[theIndex];
                    // The birthday combo holds the date types starting from the first one, so its
                    // index is passed unchanged to GetTimeString.
                    theItem = string.Format(format,
                                            m_filter.GetTimeString(this.Birthday, this.comboBoxBirthday.SelectedIndex));
                    break;

                case EHuddleSectionAndOrder.PatientsWhoHaveConsentDate_ago:
                    // NOTE: variable time plus 1 for yr/yrs
                    format = m_filter.m_reportSectionsAndOrderTextCapital[theIndex];
                    // The consent and questionnaire combos start at the second date type, so index
                    // + 1 maps back to the matching position in m_dateTypes.
                    theItem = string.Format(format,
                                            m_filter.GetTimeString(this.ConsentDate, this.comboBoxConsentDate.SelectedIndex + 1));
                    break;

                case EHuddleSectionAndOrder.PatientsWhoHavePreviousQuestionnaireResponse_ago:
                    // NOTE: variable time
                    format = m_filter.m_reportSectionsAndOrderTextCapital[theIndex];
                    theItem = string.Format(format,
                                            m_filter.GetTimeString(this.Questionnaire, this.comboBoxQuestionnaire.SelectedIndex + 1));
                    break;

                case EHuddleSectionAndOrder.PatientsWhoDoNotHave_PhoneNum:
                    format = m_filter.m_reportSectionsAndOrderTextCapital[theIndex];
                    // The phone caption lists the selected phone types as one phrase, and an empty
                    // selection gives an empty insert.
                    theItem = string.Format(format,
                                            GetPhoneTypesString());
                    break;

                case EHuddleSectionAndOrder.PatientsWhoHaveAccountBalanceOver_Size:
                    format = m_filter.m_reportSectionsAndOrderTextCapital[theIndex];
                    // The raw balance text is inserted as typed, so the caption follows each
                    // keystroke through textBoxAccountBalance_TextChanged.
                    theItem = string.Format(format,
                                            this.textBoxAccountBalance.Text);
                    break;

                default:
                    theItem = m_filter.m_reportSectionsAndOrderTextCapital[theIndex];
                    break;
            }

            // An empty formatted result falls back to the unformatted caption; for the default
            // case format is still "", so an empty caption stays empty.
            if (theItem.Length < 1)
            {
                theItem = format;
            }

            return theItem;
        }

        /// <summary>
        /// Joins the selected phone types, or all of them when All is checked, using commas and "
        /// or " before the last one. A first pass counts them so the last can be found; with A, B
        /// and C selected, the result is "A, B or C", and with nothing selected it is "".
        /// </summary>
        private string GetPhoneTypesString()
        {
            string result = "";
            int count;
            int numPhones = 0;

            for (count = 0; count < m_filter.PhoneNumberTypes.Length; count++)
            {
                if ((listBoxPhoneNumTypes.GetSelected(count))
                    || (checkBoxAllPhoneNumTypes.Checked))
                {
                    numPhones++;
                }
            }

            int curPhones = 0;

            for (count = 0; count < m_filter.PhoneNumberTypes.Length; count++)
            {
                if ((listBoxPhoneNumTypes.GetSelected(count))
                    || (checkBoxAllPhoneNumTypes.Checked))
                {
                    curPhones++;
                    if (curPhones > 1)
                    {
                        if (curPhones == numPhones)
                        {
                            result += " or ";
                        }
                        else
                        {
                            result += ", ";
                        }
                    }
                    result += m_filter.PhoneNumberTypes[count];
                }
            }

            return result;
        }
        #endregion
        #region EVENT Handlers - Sort Order Buttons
        /// <summary>
        /// Moves the selected section one row up in both parallel lists, keeping its check state
        /// and selection, and does nothing for the top row or no selection.
        /// </summary>
        private void btnMoveUp_Click(object sender, System.EventArgs e)
        {
            int selIndex = this.checkedListBoxSectionOrder.SelectedIndex;
            object obj = this.checkedListBoxSectionOrder.SelectedItem;
            EHuddleSectionAndOrder tmpSection;

            if (selIndex > 0)
            {
                // tmp enum
                tmpSection = m_tmpSectionsAndOrderSavedOrder[selIndex];
                m_tmpSectionsAndOrderSavedOrder[selIndex] = m_tmpSectionsAndOrderSavedOrder[selIndex - 1];
                m_tmpSectionsAndOrderSavedOrder[selIndex - 1] = tmpSection;

                // list items
                bool tempSel = this.checkedListBoxSectionOrder.GetItemChecked(selIndex);
                // Removing and reinserting a row loses its check state, so the state is read first
                // and reapplied after the insert.
                this.checkedListBoxSectionOrder.Items.RemoveAt(selIndex);
                this.checkedListBoxSectionOrder.Items.Insert(selIndex - 1, obj);
                this.checkedListBoxSectionOrder.SelectedIndex = selIndex - 1;
                this.checkedListBoxSectionOrder.SetItemChecked(selIndex - 1, tempSel);

                // enable buttons
                EnableUpDownButtons();
            }
        }

        private void btnMoveDown_Click(object sender, System.EventArgs e)
        {
            int selIndex = this.checkedListBoxSectionOrder.SelectedIndex;
            object obj = this.checkedListBoxSectionOrder.SelectedItem;
            EHuddleSectionAndOrder tmpSection;

            // Only a selected row that is not the last can move down; the swap mirrors
            // btnMoveUp_Click.
            if (selIndex > -1 && selIndex < (this.checkedListBoxSectionOrder.Items.Count - 1))
            {
                // tmp enum
                tmpSection = m_tmpSectionsAndOrderSavedOrder[selIndex];
                m_tmpSectionsAndOrderSavedOrder[selIndex] = m_tmpSectionsAndOrderSavedOrder[selIndex + 1];
                m_tmpSectionsAndOrderSavedOrder[selIndex + 1] = tmpSection;

                // list items
                bool tempSel = this.checkedListBoxSectionOrder.GetItemChecked(selIndex);
                this.checkedListBoxSectionOrder.Items.RemoveAt(selIndex);
                this.checkedListBoxSectionOrder.Items.Insert(selIndex + 1, obj);
                this.checkedListBoxSectionOrder.SelectedIndex = selIndex + 1;
                this.checkedListBoxSectionOrder.SetItemChecked(selIndex + 1, tempSel);

                // enable buttons
                EnableUpDownButtons();
            }
        }

        /// <summary>
        /// Enables the move buttons from the selection: both are off with one row or none, only Up
        /// is on for the last row, and only Down is on for the first row. No selection (index -1)
        /// falls through to both enabled.
        /// </summary>
        private void EnableUpDownButtons()
        {
            int index = this.checkedListBoxSectionOrder.SelectedIndex;
            int count = this.checkedListBoxSectionOrder.Items.Count;
            if (count <= 1)
            {
                this.btnMoveUp.Enabled = false;
                this.btnMoveDown.Enabled = false;
            }
            else if (index == (count - 1))
            {
                this.btnMoveUp.Enabled = true;
                this.btnMoveDown.Enabled = false;
            }
            else if (index == 0)
            {
                this.btnMoveUp.Enabled = false;
                this.btnMoveDown.Enabled = true;
            }
            else
            {
                this.btnMoveUp.Enabled = true;
                this.btnMoveDown.Enabled = true;
            }
        }
        #endregion
        #region EVENT Handlers - Check Boxes and List Boxes
        private void FillContCareListBox()
        {
            int[] tabStops = new int[2] { 60, 80 };
            string str = "";

            // Tab stops are sent to the recall-type list before filling, so each
            // "name<tab>description" row lines its description up in a second column.
            SendMessage(listBoxCCTypes.Handle.ToInt32(), LB_SETTABSTOPS, tabStops.Length, ref tabStops[0]);

            // The ID list is rebuilt in the same order as the rows, so list position i maps to
            // IDs[i] when saved recall indices are read back.
            m_filter.IDsForContinuingCareTypes.Clear();

            foreach (Rallato.PORep.RecallTypeRecord recall in m_databaseData.ContinuingCareTypes)
            {
                str = string.Format("{0} {1}", recall.Name, "\t" + recall.Description);
                listBoxCCTypes.Items.Add(str);
                m_filter.IDsForContinuingCareTypes.Add(recall.RecallId);
            }
        }

        private void FillApptTypesListBox()
        {
            listBoxAppointmentTypes.Items.Add("<none>");
            foreach (Rallato.PORep.Misc.DefApptCodeRecord type in m_databaseData.AppointmentTypes)
            {
                listBoxAppointmentTypes.Items.Add(type.Description);
            }
        }

        private void FillBillingTypesListBox()
        {
            string item = "";
            int count = 0;

            foreach (Rallato.PORep.Misc.DefBillingTypeRecord type in m_databaseData.BillingTypes)
            {
                count++;
                // Rows are numbered from 1, and single digits get a leading space so that " 9: A"
                // and "10: B" line up; the number shown equals the one-based value saved.
                if (count < 10)
                    item = string.Format(" {0}: {1}", count, type.Description);
                else
                    item = string.Format("{0}: {1}", count, type.Description);

                listBoxBillingTypes.Items.Add(item);
            }
        }

        private void FillPhoneNumTypesListBox()
        {
            foreach (string phoneNumType in m_filter.PhoneNumberTypes)
            {
                listBoxPhoneNumTypes.Items.Add(phoneNumType);
            }
        }

        private void FillApptStatusesListBox()
        {
            int[] tabStops = new int[2] { 60, 80 };

            SendMessage(listBoxAppointmentStatuses.Handle.ToInt32(), LB_SETTABSTOPS, tabStops.Length, ref tabStops[0]);

            listBoxAppointmentStatuses.Items.Add("<none>");
            foreach (Rallato.PORep.Misc.DefRsStatusRecord status in m_databaseData.AppointmentStatuses)
            {
                char[] m_chararray;
                string[] m_words;

                m_words = status.Description.Split(' ');
                m_chararray = m_words[0].ToCharArray();
                string str = "";
                for (int ctr = 1; ctr < m_chararray.Length; ctr++)
                {
                    str = str + m_chararray[ctr];
                }
                str = str + "\t";
                for (int ctr = 1; ctr < m_words.Length; ctr++)
                {
                    if (m_words[ctr].Length > 0)
                    {
                        str = str + m_words[ctr] + " ";
                    }
                }
                listBoxAppointmentStatuses.Items.Add(str);
            }
        }

        /// <summary>
        /// Handles a click on an All box. Checking it clears every row, while unchecking it clears
        /// the list and selects row 0, so the list never shows All off with nothing selected. The
        /// guard flag stops the row changes from re-entering ListBoxIndexChanged and flipping the
        /// box back; an empty list leaves nothing selected.
        /// </summary>
        private void CheckBoxChanged(CheckBox checkBoxAll, ListBox theListBox)
        {
            if (!m_listBoxChanging)
            {
                m_somethingChanged = true;
                m_listBoxChanging = true;
                int count = 0;
                if (checkBoxAll.Checked)
                {
                    for (count = 0; count < theListBox.Items.Count; count++)
                    {
                        theListBox.SetSelected(count, false);
                    }
                }
                else
                {
                    for (count = 0; count < theListBox.Items.Count; count++)
                    {
                        theListBox.SetSelected(count, false);
                    }
                    if (theListBox.Items.Count > 0)
                    {
                        theListBox.SetSelected(0, true);
                    }
                }
                m_listBoxChanging = false;
            }
        }

        /// <summary>
        /// Keeps the All box in step with the rows: deselecting the last row turns All on, and any
        /// selection turns it off. The guard flag stops that box change from re-entering
        /// CheckBoxChanged and clearing the rows just chosen.
        /// </summary>
        private void ListBoxIndexChanged(CheckBox checkBoxAll, ListBox theListBox)
        {
            if (!m_listBoxChanging)
            {
                m_somethingChanged = true;
                m_listBoxChanging = true;
                ListBox.SelectedIndexCollection indexList = theListBox.SelectedIndices;
                if (indexList.Count == 0)
                {
                    checkBoxAll.Checked = true;
                }
                else
                {
                    checkBoxAll.Checked = false;
                }
                m_listBoxChanging = false;
            }
        }

        private void checkBoxAllApptTypes_CheckedChanged(object sender, System.EventArgs e)
        {
            CheckBoxChanged(checkBoxAllApptTypes, listBoxAppointmentTypes);
        }

        private void listBoxAppointmentTypes_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ListBoxIndexChanged(checkBoxAllApptTypes, listBoxAppointmentTypes);
        }

        private void checkBoxAllCCTypes_CheckedChanged(object sender, System.EventArgs e)
        {
            CheckBoxChanged(checkBoxAllCCTypes, listBoxCCTypes);
        }

        private void listBoxCCTypes_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ListBoxIndexChanged(checkBoxAllCCTypes, listBoxCCTypes);
        }

        private void checkBoxAllPhoneNumTypes_CheckedChanged(object sender, System.EventArgs e)
        {
            CheckBoxChanged(checkBoxAllPhoneNumTypes, listBoxPhoneNumTypes);
        }

        /// <summary>
        /// Re-build SortTypes string to show phone types selected.
        /// </summary>
        private void listBoxPhoneNumTypes_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ListBoxIndexChanged(this.checkBoxAllPhoneNumTypes, this.listBoxPhoneNumTypes);
            // The phone section's caption names the selected types, so it is rebuilt after every
            // selection change.
            this.ResetSortOrderString(EHuddleSectionAndOrder.PatientsWhoDoNotHave_PhoneNum);
        }

        private void checkBoxAllApptStatuses_CheckedChanged(object sender, System.EventArgs e)
        {
            CheckBoxChanged(checkBoxAllApptStatuses, listBoxAppointmentStatuses);
        }

        private void listBoxAppointmentStatuses_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ListBoxIndexChanged(checkBoxAllApptStatuses, listBoxAppointmentStatuses);
        }
        #endregion
        #region EVENT Handlers - Text Boxes and Validation
        /// <summary>
        /// Character screen before decimal.Parse that accepts only digits, '.' and ','. It rejects
        /// null, empty, text starting with a comma, and a lone "." or ","; "1,250.00" passes and
        /// "12a" or "-5" fail. Text such as "1.2.3" passes here, and ValidateNumericTextBox catches
        /// it when decimal.Parse throws.
        /// </summary>
        private bool IsNumeric(string text)
        {
            if (text == null || text.Length < 1 || text[0] == ',')
            {
                return false;
            }

            for (int i = 0; i < text.Length; i++)
            {
                if (!IsNumeric(text[i]) && text[i].ToString() != "." && text[i].ToString() != ",")
                {
                    return false;
                }

                if (text[i].ToString() == "." && text.Length == 1)
                {
                    return false;
                }

                if (text[i].ToString() == "," && text.Length == 1)
                {
                    return false;
                }
            }

            return true;
        }

        private bool IsNumeric(char Letter)
        {
            if (Char.IsDigit(Letter))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Accepts non-empty text that passes IsNumeric and parses to a value of zero or more. On
        /// failure it shows a message, refocuses the box and selects its text so the user can
        /// retype, then returns false. The catch covers text that passes the character screen but
        /// still fails decimal.Parse.
        /// </summary>
        private bool ValidateNumericTextBox(TextBox textBox)
        {
            try
            {
                if (textBox.Text.Equals("") || !IsNumeric(textBox.Text.ToString())
                    || decimal.Parse(textBox.Text.ToString()) < 0)
                {
                    MessageBox.Show("Invalid amount.", StringManager.GetString("PelneroDentalSystems"),
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    textBox.Focus();
                    textBox.SelectAll();
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch
            {
                MessageBox.Show("Invalid amount.", StringManager.GetString("PelneroDentalSystems"),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                textBox.Focus();
                textBox.SelectAll();
                return false;
            }
        }

        /// <summary>
        /// Reformats a balance already checked by ValidateNumericTextBox. If the text changes,
        /// TextChanged marks the dialog changed and relabels the balance section.
        /// </summary>
        private void OutputConvertNumericTextBox(TextBox textBox)
        {
            decimal val = decimal.Parse(textBox.Text.ToString());
            textBox.Text = Utilities.GetMoneyString(val);
        }

        /// <summary>
        /// Selects the whole value when the up-down is entered, so typing replaces it instead of
        /// inserting digits.
        /// </summary>
        private void EnterUpDownControl(object sender, System.EventArgs e)
        {
            (sender as NumericUpDown).Select(0, (sender as NumericUpDown).Text.Length);
        }

        private void SomethingChanged(object sender, System.EventArgs e)
        {
            this.m_somethingChanged = true;
        }
        #endregion
        #region BUTTON Click Event Handlers
        /// <summary>
        /// Checks run in order: at least one section checked, at least one day checked, then a
        /// valid balance. Each failure returns with the dialog still open. Options are written back
        /// only when something changed, and OK is set on success.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            if (AtLeastOneCheckBoxSelected() == false)
            {
                MessageBox.Show("At least one Report Section must be selected.  Please select one or more Report Sections.",
                    "Daily Huddle Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                checkedListBoxSectionOrder.Select();
                checkedListBoxSectionOrder.SelectedIndex = 0;
                return;
            }

            if (!checkBoxToday.Checked && !checkBoxTomorrow.Checked)
            {
                MessageBox.Show("\"Today\" and/or \"Tomorrow\" must be selected to determine which appointments to use for the report.",
                    "Daily Huddle Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                checkBoxToday.Select();
                checkBoxToday.Focus();
                //hack
                SendKeys.Send("+{TAB}");
                SendKeys.Send("{TAB}");
                return;
            }


            //do out of range checks here
            if (ValidateNumericTextBox(this.textBoxAccountBalance))
            {
                OutputConvertNumericTextBox(this.textBoxAccountBalance);
            }
            else
            {
                return;
            }

            if (m_somethingChanged)
            {
                HuddleOptions tempFilterOptions = m_databaseData.m_filterOptions;
                SaveHuddleOptions(ref tempFilterOptions);
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        
        /// <summary>
        /// Returns true as soon as any section row is checked, and false for an empty list.
        /// </summary>
        private bool AtLeastOneCheckBoxSelected()
        {
            bool result = false;
            bool theFlag = false;

            for (int count = 0; count < checkedListBoxSectionOrder.Items.Count && theFlag == false; count++)
            {
                result = checkedListBoxSectionOrder.GetItemChecked(count);
                if (result == true)
                {
                    theFlag = true;
                }
            }

            return theFlag;
        }

        /// <summary>
        /// Moving the selection only updates the move buttons, but it still marks the dialog as
        /// changed.
        /// </summary>
        private void checkedListBoxSortOrder_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            m_somethingChanged = true;
            EnableUpDownButtons();
        }

        private void textBoxAccountBalance_TextChanged(object sender, System.EventArgs e)
        {
            m_somethingChanged = true;
            ResetSortOrderString(EHuddleSectionAndOrder.PatientsWhoHaveAccountBalanceOver_Size);
        }

        private void UpDownMissedAppts_ValueChanged(object sender, System.EventArgs e)
        {
            m_somethingChanged = true;
            ResetSortOrderString(EHuddleSectionAndOrder.PatientsWithMoreThan_MissedAppointments);
        }

        private void UpDownConsentDate_ValueChanged(object sender, System.EventArgs e)
        {
            m_somethingChanged = true;
            ResetSortOrderString(EHuddleSectionAndOrder.PatientsWhoHaveConsentDate_ago);
            // The plural form is refreshed here too, so the combo reads right when the user
            // changes the count directly.
            ChangeToPlural((int)this.UpDownConsentDate.Value, comboBoxConsentDate);
        }

        private void comboBoxConsentDate_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            m_somethingChanged = true;
            ResetSortOrderString(EHuddleSectionAndOrder.PatientsWhoHaveConsentDate_ago);
        }

        private void UpDownQuestionnaire_ValueChanged(object sender, System.EventArgs e)
        {
            m_somethingChanged = true;
            ResetSortOrderString(EHuddleSectionAndOrder.PatientsWhoHavePreviousQuestionnaireResponse_ago);
            ChangeToPlural((int)this.UpDownQuestionnaire.Value, comboBoxQuestionnaire);
        }

        private void comboBoxQuestionnaire_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            m_somethingChanged = true;
            ResetSortOrderString(EHuddleSectionAndOrder.PatientsWhoHavePreviousQuestionnaireResponse_ago);
        }

        private void UpDownBirthday_ValueChanged(object sender, System.EventArgs e)
        {
            m_somethingChanged = true;
            ResetSortOrderString(EHuddleSectionAndOrder.PatientsWithBirthdayWithin);
            ChangeToPlural((int)this.UpDownBirthday.Value, comboBoxBirthday);
        }

        private void comboBoxBirthday_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            m_somethingChanged = true;
            ResetSortOrderString(EHuddleSectionAndOrder.PatientsWithBirthdayWithin);
        }

        private void listBoxBillingTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListBoxIndexChanged(checkBoxAllBillingTypes, listBoxBillingTypes);
        }

        private void checkBoxAllBillingTypes_CheckedChanged(object sender, EventArgs e)
        {
            CheckBoxChanged(checkBoxAllBillingTypes, listBoxBillingTypes);
        }

        /// <summary>
        /// Checks every section row and marks the dialog changed only if at least one row was
        /// unchecked. Each SetItemChecked raises ItemCheck, which enables the matching group box.
        /// </summary>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            int count = 0;
            for (count = 0; count < checkedListBoxSectionOrder.Items.Count; count++)
            {
                if (!checkedListBoxSectionOrder.GetItemChecked(count))
                    m_somethingChanged = true;
                checkedListBoxSectionOrder.SetItemChecked(count, true);
            }
        }

        /// <summary>
        /// Mirrors btnSelectAll_Click: unchecks every row and, through ItemCheck, disables every
        /// section-linked group box.
        /// </summary>
        private void btnRemoveAll_Click(object sender, EventArgs e)
        {
            int count = 0;
            for (count = 0; count < checkedListBoxSectionOrder.Items.Count; count++)
            {
                if (checkedListBoxSectionOrder.GetItemChecked(count))
                    m_somethingChanged = true;
                checkedListBoxSectionOrder.SetItemChecked(count, false);
            }
        }
        /// <summary>
        /// ItemCheck fires before the state changes, so the current state is inverted to get the
        /// state being applied. During bulk loads the guard flag skips this, and EnableGroupBoxes
        /// syncs afterwards.
        /// </summary>
        private void checkedListBoxSectionOrder_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (!m_listBoxChanging)
            {
                bool checkedState = checkedListBoxSectionOrder.GetItemChecked(e.Index);
                checkedState = !checkedState;
                EnableGroupBox(e.Index, checkedState);
            }
        }

        /// <summary>
        /// Enables or disables every section's group box from the current check states; the
        /// constructor runs it once after loading.
        /// </summary>
        private void EnableGroupBoxes()
        {
            bool theStatus = false;
            for (int i = 0; i < checkedListBoxSectionOrder.Items.Count; i++)
            {
                theStatus = checkedListBoxSectionOrder.GetItemChecked(i);
                EnableGroupBox(i, theStatus);
            }
        }

        /// <summary>
        /// Finds the section at the given row through the parallel working list, then sets its
        /// controls' Enabled state; sections without filter controls fall to the empty default.
        /// </summary>
        private void EnableGroupBox(int index, bool enabled)
        {
            EHuddleSectionAndOrder theSection = m_tmpSectionsAndOrderSavedOrder[index];
            switch (theSection)
            {
                case EHuddleSectionAndOrder.AppointmentsWithSelectedStatus:
                    listBoxAppointmentStatuses.Enabled = enabled;
                    checkBoxAllApptStatuses.Enabled = enabled;
                    groupBoxApptStatus.Enabled = enabled;
                    break;
                case EHuddleSectionAndOrder.AppointmentsWithSelectedType:
                    groupBoxApptTypes.Enabled = enabled;
                    listBoxAppointmentTypes.Enabled = enabled;
                    checkBoxAllApptTypes.Enabled = enabled;
                    break;
                case EHuddleSectionAndOrder.PatientsWithMoreThan_MissedAppointments:
                    this.groupBoxMissedAppts.Enabled = enabled;
                    this.UpDownMissedAppts.Enabled = enabled;
                    this.labelMissedAppts.Enabled = enabled;
                    break;
                case EHuddleSectionAndOrder.PatientsWithBirthdayWithin:
                    this.groupBoxBirthday.Enabled = enabled;
                    this.comboBoxBirthday.Enabled = enabled;
                    this.UpDownBirthday.Enabled = enabled;
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveOverdueContinuingCareWithNoFutureAppointment:
                    this.groupBoxContinuingCare.Enabled = enabled;
                    this.listBoxCCTypes.Enabled = enabled;
                    this.checkBoxAllCCTypes.Enabled = enabled;
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveConsentDate_ago:
                    this.groupBoxConsentDate.Enabled = enabled;
                    this.UpDownConsentDate.Enabled = enabled;
                    this.comboBoxConsentDate.Enabled = enabled;
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHavePreviousQuestionnaireResponse_ago:
                    this.groupBoxQuestionnaire.Enabled = enabled;
                    this.UpDownQuestionnaire.Enabled = enabled;
                    this.comboBoxQuestionnaire.Enabled = enabled;
                    break;
                case EHuddleSectionAndOrder.PatientsWhoDoNotHave_PhoneNum:
                    this.groupBoxPhoneNumTypes.Enabled = enabled;
                    this.listBoxPhoneNumTypes.Enabled = enabled;
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveAccountBalanceOver_Size:
                    this.groupBoxBalance.Enabled = enabled;
                    this.textBoxAccountBalance.Enabled = enabled;
                    break;
                case EHuddleSectionAndOrder.PatientsWhoHaveSelectedBillingType:
                    this.groupBoxBillingTypes.Enabled = enabled;
                    this.listBoxBillingTypes.Enabled = enabled;
                    this.checkBoxAllBillingTypes.Enabled = enabled;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sets the trailing "s" on every combo item from the count: 1 strips it, so "years"
        /// becomes "year", and 2 or more adds it, so "year" becomes "years". Items are rewritten in
        /// place, so the selected index is unchanged.
        /// </summary>
        private void ChangeToPlural(int upDownAmount, ComboBox timeComboBox)
        {
            int i = 0;
            
            for (i = 0; i < timeComboBox.Items.Count; i++)
            {
                string item = (string)timeComboBox.Items[i];

                // Reads the last character of each item, so every item must be at least one
                // character long.
                string tail = item.Substring(item.Length - 1, 1);

                if (upDownAmount == 1 && string.Compare("s", tail) == 0)
                {
                    item = item.Substring(0, item.Length - 1);
                }
                else if (upDownAmount > 1 && string.Compare("s", tail) != 0)
                {
                    item += "s";
                }

                timeComboBox.Items[i] = item;
            }
        }
        private void btnRestoreDefaults_Click(object sender, EventArgs e)
        {
            m_somethingChanged = true;
            // re-do the ordering and selected
            // fill in the checkedlistbox
            m_tmpSectionsAndOrderSavedOrder.Clear();
            // The working order is rebuilt in enum value order before the rows are added, because
            // each SetItemChecked below raises ItemCheck, which looks up the section at that row
            // in this list.
            foreach (EHuddleSectionAndOrder section in Enum.GetValues(typeof(EHuddleSectionAndOrder)))
            {
                m_tmpSectionsAndOrderSavedOrder.Add(section);
            }
            // Captions are built from the controls' current values; when the resets below change a
            // value, its changed handler relabels the matching section.
            checkedListBoxSectionOrder.Items.Clear();
            {
                string theItem;
                int count = 0;
                for (count = 0; count < m_filter.m_reportSectionsAndOrderTextCapital.Length; count++)
                {
                    theItem = GetSortOrderString(m_tmpSectionsAndOrderSavedOrder[count]);
                    checkedListBoxSectionOrder.Items.Add(theItem);
                    checkedListBoxSectionOrder.SetItemChecked(count, true);
                }
            }

            // radio buttons
            radioByProvider.Checked = true;

            // use appointments for...
            checkBoxToday.Checked = true;
            checkBoxTomorrow.Checked = false;

            // control boxes
            UpDownMissedAppts.Value = 1;
            UpDownConsentDate.Value = 1;
            comboBoxConsentDate.SelectedIndex = 2;
            UpDownBirthday.Value = 1;
            comboBoxBirthday.SelectedIndex = 2;
            UpDownQuestionnaire.Value = 1;
            comboBoxQuestionnaire.SelectedIndex = 2;
            textBoxAccountBalance.Text = "10.00";

            //list boxes
            checkBoxAllApptTypes.Checked = true;
            checkBoxAllPhoneNumTypes.Checked = true;
            checkBoxAllApptStatuses.Checked = true;
            checkBoxAllCCTypes.Checked = true;
            checkBoxAllBillingTypes.Checked = true;
        }

        /// <summary>
        /// Leaving the balance box empty puts back the default text, so OK never has to validate an
        /// empty amount from a cleared field.
        /// </summary>
        private void textBoxAccountBalance_Leave(object sender, EventArgs e)
        {
            if (this.textBoxAccountBalance.Text.Length < 1)
            {
                this.textBoxAccountBalance.Text = "10.00";
            }
        }

        #endregion


        /// <summary>
        /// Opens the compiled help file at a fixed topic ID given as a string.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            HelpNavigator navigator = HelpNavigator.TopicId;

            Help.ShowHelp(this, helpfile, navigator, Setting_up_the_scheduled_patients_summary_and_lists);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// Only managed disposal releases the designer component container; the base class then
			// disposes the controls.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppointedPatListSetup));
            this.checkedListBoxSectionOrder = new System.Windows.Forms.CheckedListBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnRemoveAll = new System.Windows.Forms.Button();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnMoveDown = new System.Windows.Forms.Button();
            this.btnMoveUp = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioByPatient = new System.Windows.Forms.RadioButton();
            this.radioByDateTime = new System.Windows.Forms.RadioButton();
            this.radioByProvider = new System.Windows.Forms.RadioButton();
            this.groupBoxApptTypes = new System.Windows.Forms.GroupBox();
            this.checkBoxAllApptTypes = new System.Windows.Forms.CheckBox();
            this.listBoxAppointmentTypes = new System.Windows.Forms.ListBox();
            this.groupBoxContinuingCare = new System.Windows.Forms.GroupBox();
            this.checkBoxAllCCTypes = new System.Windows.Forms.CheckBox();
            this.listBoxCCTypes = new System.Windows.Forms.ListBox();
            this.groupBoxPhoneNumTypes = new System.Windows.Forms.GroupBox();
            this.listBoxPhoneNumTypes = new System.Windows.Forms.ListBox();
            this.checkBoxAllPhoneNumTypes = new System.Windows.Forms.CheckBox();
            this.groupBoxApptStatus = new System.Windows.Forms.GroupBox();
            this.checkBoxAllApptStatuses = new System.Windows.Forms.CheckBox();
            this.listBoxAppointmentStatuses = new System.Windows.Forms.ListBox();
            this.groupBoxConsentDate = new System.Windows.Forms.GroupBox();
            this.comboBoxConsentDate = new System.Windows.Forms.ComboBox();
            this.UpDownConsentDate = new System.Windows.Forms.NumericUpDown();
            this.groupBoxQuestionnaire = new System.Windows.Forms.GroupBox();
            this.comboBoxQuestionnaire = new System.Windows.Forms.ComboBox();
            this.UpDownQuestionnaire = new System.Windows.Forms.NumericUpDown();
            this.groupBoxBirthday = new System.Windows.Forms.GroupBox();
            this.comboBoxBirthday = new System.Windows.Forms.ComboBox();
            this.UpDownBirthday = new System.Windows.Forms.NumericUpDown();
            this.groupBoxBalance = new System.Windows.Forms.GroupBox();
            this.textBoxAccountBalance = new System.Windows.Forms.TextBox();
            this.groupBoxMissedAppts = new System.Windows.Forms.GroupBox();
            this.labelMissedAppts = new System.Windows.Forms.Label();
            this.UpDownMissedAppts = new System.Windows.Forms.NumericUpDown();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.checkBoxTomorrow = new System.Windows.Forms.CheckBox();
            this.checkBoxToday = new System.Windows.Forms.CheckBox();
            this.groupBoxBillingTypes = new System.Windows.Forms.GroupBox();
            this.listBoxBillingTypes = new System.Windows.Forms.ListBox();
            this.checkBoxAllBillingTypes = new System.Windows.Forms.CheckBox();
            this.btnRestoreDefaults = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBoxApptTypes.SuspendLayout();
            this.groupBoxContinuingCare.SuspendLayout();
            this.groupBoxPhoneNumTypes.SuspendLayout();
            this.groupBoxApptStatus.SuspendLayout();
            this.groupBoxConsentDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UpDownConsentDate)).BeginInit();
            this.groupBoxQuestionnaire.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UpDownQuestionnaire)).BeginInit();
            this.groupBoxBirthday.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UpDownBirthday)).BeginInit();
            this.groupBoxBalance.SuspendLayout();
            this.groupBoxMissedAppts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UpDownMissedAppts)).BeginInit();
            this.groupBox12.SuspendLayout();
            this.groupBoxBillingTypes.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkedListBoxSectionOrder
            // 
            this.checkedListBoxSectionOrder.CheckOnClick = true;
            this.checkedListBoxSectionOrder.FormattingEnabled = true;
            this.checkedListBoxSectionOrder.Location = new System.Drawing.Point(6, 19);
            this.checkedListBoxSectionOrder.Name = "checkedListBoxSectionOrder";
            this.checkedListBoxSectionOrder.Size = new System.Drawing.Size(411, 379);
            this.checkedListBoxSectionOrder.TabIndex = 2;
            this.checkedListBoxSectionOrder.ThreeDCheckBoxes = true;
            this.checkedListBoxSectionOrder.SelectedIndexChanged += new System.EventHandler(this.checkedListBoxSortOrder_SelectedIndexChanged);
            this.checkedListBoxSectionOrder.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxSectionOrder_ItemCheck);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnRemoveAll);
            this.groupBox1.Controls.Add(this.btnSelectAll);
            this.groupBox1.Controls.Add(this.btnMoveDown);
            this.groupBox1.Controls.Add(this.btnMoveUp);
            this.groupBox1.Controls.Add(this.checkedListBoxSectionOrder);
            this.groupBox1.Location = new System.Drawing.Point(7, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(506, 411);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Select Report &Sections && Order";
            // 
            // btnRemoveAll
            // 
            this.btnRemoveAll.Location = new System.Drawing.Point(426, 147);
            this.btnRemoveAll.Name = "btnRemoveAll";
            this.btnRemoveAll.Size = new System.Drawing.Size(75, 23);
            this.btnRemoveAll.TabIndex = 6;
            this.btnRemoveAll.Text = "Remove All";
            this.btnRemoveAll.UseVisualStyleBackColor = true;
            this.btnRemoveAll.Click += new System.EventHandler(this.btnRemoveAll_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Location = new System.Drawing.Point(426, 117);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(75, 23);
            this.btnSelectAll.TabIndex = 5;
            this.btnSelectAll.Text = "Select All";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Location = new System.Drawing.Point(425, 48);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(75, 23);
            this.btnMoveDown.TabIndex = 4;
            this.btnMoveDown.Text = "Move Down";
            this.btnMoveDown.UseVisualStyleBackColor = true;
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Location = new System.Drawing.Point(425, 19);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(75, 23);
            this.btnMoveUp.TabIndex = 3;
            this.btnMoveUp.Text = "Move Up";
            this.btnMoveUp.UseVisualStyleBackColor = true;
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(794, 678);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(713, 678);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioByPatient);
            this.groupBox2.Controls.Add(this.radioByDateTime);
            this.groupBox2.Controls.Add(this.radioByProvider);
            this.groupBox2.Location = new System.Drawing.Point(7, 429);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(261, 95);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Sort Options";
            // 
            // radioByPatient
            // 
            this.radioByPatient.AutoSize = true;
            this.radioByPatient.Location = new System.Drawing.Point(7, 68);
            this.radioByPatient.Name = "radioByPatient";
            this.radioByPatient.Size = new System.Drawing.Size(172, 17);
            this.radioByPatient.TabIndex = 2;
            this.radioByPatient.Text = "By Patient and then Date/Time";
            this.radioByPatient.UseVisualStyleBackColor = true;
            this.radioByPatient.CheckedChanged += new System.EventHandler(this.SomethingChanged);
            // 
            // radioByDateTime
            // 
            this.radioByDateTime.AutoSize = true;
            this.radioByDateTime.Location = new System.Drawing.Point(7, 44);
            this.radioByDateTime.Name = "radioByDateTime";
            this.radioByDateTime.Size = new System.Drawing.Size(172, 17);
            this.radioByDateTime.TabIndex = 1;
            this.radioByDateTime.Text = "By Date/Time and then Patient";
            this.radioByDateTime.UseVisualStyleBackColor = true;
            this.radioByDateTime.CheckedChanged += new System.EventHandler(this.SomethingChanged);
            // 
            // radioByProvider
            // 
            this.radioByProvider.AutoSize = true;
            this.radioByProvider.Checked = true;
            this.radioByProvider.Location = new System.Drawing.Point(7, 20);
            this.radioByProvider.Name = "radioByProvider";
            this.radioByProvider.Size = new System.Drawing.Size(217, 17);
            this.radioByProvider.TabIndex = 0;
            this.radioByProvider.TabStop = true;
            this.radioByProvider.Text = "By Provider, Date/Time and then Patient";
            this.radioByProvider.UseVisualStyleBackColor = true;
            this.radioByProvider.CheckedChanged += new System.EventHandler(this.SomethingChanged);
            // 
            // groupBoxApptTypes
            // 
            this.groupBoxApptTypes.Controls.Add(this.checkBoxAllApptTypes);
            this.groupBoxApptTypes.Controls.Add(this.listBoxAppointmentTypes);
            this.groupBoxApptTypes.Location = new System.Drawing.Point(519, 13);
            this.groupBoxApptTypes.Name = "groupBoxApptTypes";
            this.groupBoxApptTypes.Size = new System.Drawing.Size(165, 128);
            this.groupBoxApptTypes.TabIndex = 7;
            this.groupBoxApptTypes.TabStop = false;
            this.groupBoxApptTypes.Text = "Select Appointment TYPEs*";
            // 
            // checkBoxAllApptTypes
            // 
            this.checkBoxAllApptTypes.AutoSize = true;
            this.checkBoxAllApptTypes.Checked = true;
            this.checkBoxAllApptTypes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAllApptTypes.Location = new System.Drawing.Point(7, 20);
            this.checkBoxAllApptTypes.Name = "checkBoxAllApptTypes";
            this.checkBoxAllApptTypes.Size = new System.Drawing.Size(37, 17);
            this.checkBoxAllApptTypes.TabIndex = 1;
            this.checkBoxAllApptTypes.Text = "All";
            this.checkBoxAllApptTypes.UseVisualStyleBackColor = true;
            this.checkBoxAllApptTypes.CheckedChanged += new System.EventHandler(this.checkBoxAllApptTypes_CheckedChanged);
            // 
            // listBoxAppointmentTypes
            // 
            this.listBoxAppointmentTypes.FormattingEnabled = true;
            this.listBoxAppointmentTypes.Location = new System.Drawing.Point(7, 47);
            this.listBoxAppointmentTypes.Name = "listBoxAppointmentTypes";
            this.listBoxAppointmentTypes.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.listBoxAppointmentTypes.Size = new System.Drawing.Size(140, 69);
            this.listBoxAppointmentTypes.TabIndex = 0;
            this.listBoxAppointmentTypes.SelectedIndexChanged += new System.EventHandler(this.listBoxAppointmentTypes_SelectedIndexChanged);
            // 
            // groupBoxContinuingCare
            // 
            this.groupBoxContinuingCare.Controls.Add(this.checkBoxAllCCTypes);
            this.groupBoxContinuingCare.Controls.Add(this.listBoxCCTypes);
            this.groupBoxContinuingCare.Location = new System.Drawing.Point(519, 343);
            this.groupBoxContinuingCare.Name = "groupBoxContinuingCare";
            this.groupBoxContinuingCare.Size = new System.Drawing.Size(351, 193);
            this.groupBoxContinuingCare.TabIndex = 8;
            this.groupBoxContinuingCare.TabStop = false;
            this.groupBoxContinuingCare.Text = "Select CONTINUING CARE* Types";
            // 
            // checkBoxAllCCTypes
            // 
            this.checkBoxAllCCTypes.AutoSize = true;
            this.checkBoxAllCCTypes.Checked = true;
            this.checkBoxAllCCTypes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAllCCTypes.Location = new System.Drawing.Point(11, 20);
            this.checkBoxAllCCTypes.Name = "checkBoxAllCCTypes";
            this.checkBoxAllCCTypes.Size = new System.Drawing.Size(37, 17);
            this.checkBoxAllCCTypes.TabIndex = 1;
            this.checkBoxAllCCTypes.Text = "All";
            this.checkBoxAllCCTypes.UseVisualStyleBackColor = true;
            this.checkBoxAllCCTypes.CheckedChanged += new System.EventHandler(this.checkBoxAllCCTypes_CheckedChanged);
            // 
            // listBoxCCTypes
            // 
            this.listBoxCCTypes.FormattingEnabled = true;
            this.listBoxCCTypes.Location = new System.Drawing.Point(11, 47);
            this.listBoxCCTypes.Name = "listBoxCCTypes";
            this.listBoxCCTypes.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.listBoxCCTypes.Size = new System.Drawing.Size(320, 134);
            this.listBoxCCTypes.TabIndex = 0;
            this.listBoxCCTypes.SelectedIndexChanged += new System.EventHandler(this.listBoxCCTypes_SelectedIndexChanged);
            // 
            // groupBoxPhoneNumTypes
            // 
            this.groupBoxPhoneNumTypes.Controls.Add(this.listBoxPhoneNumTypes);
            this.groupBoxPhoneNumTypes.Controls.Add(this.checkBoxAllPhoneNumTypes);
            this.groupBoxPhoneNumTypes.Location = new System.Drawing.Point(690, 13);
            this.groupBoxPhoneNumTypes.Name = "groupBoxPhoneNumTypes";
            this.groupBoxPhoneNumTypes.Size = new System.Drawing.Size(180, 128);
            this.groupBoxPhoneNumTypes.TabIndex = 9;
            this.groupBoxPhoneNumTypes.TabStop = false;
            this.groupBoxPhoneNumTypes.Text = "Select PHONE* Number Types";
            // 
            // listBoxPhoneNumTypes
            // 
            this.listBoxPhoneNumTypes.FormattingEnabled = true;
            this.listBoxPhoneNumTypes.Location = new System.Drawing.Point(10, 48);
            this.listBoxPhoneNumTypes.Name = "listBoxPhoneNumTypes";
            this.listBoxPhoneNumTypes.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.listBoxPhoneNumTypes.Size = new System.Drawing.Size(150, 69);
            this.listBoxPhoneNumTypes.TabIndex = 1;
            this.listBoxPhoneNumTypes.SelectedIndexChanged += new System.EventHandler(this.listBoxPhoneNumTypes_SelectedIndexChanged);
            // 
            // checkBoxAllPhoneNumTypes
            // 
            this.checkBoxAllPhoneNumTypes.AutoSize = true;
            this.checkBoxAllPhoneNumTypes.Checked = true;
            this.checkBoxAllPhoneNumTypes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAllPhoneNumTypes.Location = new System.Drawing.Point(20, 18);
            this.checkBoxAllPhoneNumTypes.Name = "checkBoxAllPhoneNumTypes";
            this.checkBoxAllPhoneNumTypes.Size = new System.Drawing.Size(37, 17);
            this.checkBoxAllPhoneNumTypes.TabIndex = 0;
            this.checkBoxAllPhoneNumTypes.Text = "All";
            this.checkBoxAllPhoneNumTypes.UseVisualStyleBackColor = true;
            this.checkBoxAllPhoneNumTypes.CheckedChanged += new System.EventHandler(this.checkBoxAllPhoneNumTypes_CheckedChanged);
            // 
            // groupBoxApptStatus
            // 
            this.groupBoxApptStatus.Controls.Add(this.checkBoxAllApptStatuses);
            this.groupBoxApptStatus.Controls.Add(this.listBoxAppointmentStatuses);
            this.groupBoxApptStatus.Location = new System.Drawing.Point(519, 147);
            this.groupBoxApptStatus.Name = "groupBoxApptStatus";
            this.groupBoxApptStatus.Size = new System.Drawing.Size(351, 190);
            this.groupBoxApptStatus.TabIndex = 10;
            this.groupBoxApptStatus.TabStop = false;
            this.groupBoxApptStatus.Text = "Select Appointment STATUSes*";
            // 
            // checkBoxAllApptStatuses
            // 
            this.checkBoxAllApptStatuses.AutoSize = true;
            this.checkBoxAllApptStatuses.Checked = true;
            this.checkBoxAllApptStatuses.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAllApptStatuses.Location = new System.Drawing.Point(12, 20);
            this.checkBoxAllApptStatuses.Name = "checkBoxAllApptStatuses";
            this.checkBoxAllApptStatuses.Size = new System.Drawing.Size(37, 17);
            this.checkBoxAllApptStatuses.TabIndex = 1;
            this.checkBoxAllApptStatuses.Text = "All";
            this.checkBoxAllApptStatuses.UseVisualStyleBackColor = true;
            this.checkBoxAllApptStatuses.CheckedChanged += new System.EventHandler(this.checkBoxAllApptStatuses_CheckedChanged);
            // 
            // listBoxAppointmentStatuses
            // 
            this.listBoxAppointmentStatuses.FormattingEnabled = true;
            this.listBoxAppointmentStatuses.Location = new System.Drawing.Point(12, 47);
            this.listBoxAppointmentStatuses.Name = "listBoxAppointmentStatuses";
            this.listBoxAppointmentStatuses.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.listBoxAppointmentStatuses.Size = new System.Drawing.Size(319, 134);
            this.listBoxAppointmentStatuses.TabIndex = 0;
            this.listBoxAppointmentStatuses.SelectedIndexChanged += new System.EventHandler(this.listBoxAppointmentStatuses_SelectedIndexChanged);
            // 
            // groupBoxConsentDate
            // 
            this.groupBoxConsentDate.Controls.Add(this.comboBoxConsentDate);
            this.groupBoxConsentDate.Controls.Add(this.UpDownConsentDate);
            this.groupBoxConsentDate.Location = new System.Drawing.Point(276, 429);
            this.groupBoxConsentDate.Name = "groupBoxConsentDate";
            this.groupBoxConsentDate.Size = new System.Drawing.Size(237, 59);
            this.groupBoxConsentDate.TabIndex = 11;
            this.groupBoxConsentDate.TabStop = false;
            this.groupBoxConsentDate.Text = "&CONSENT* Date older than:";
            // 
            // comboBoxConsentDate
            // 
            this.comboBoxConsentDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxConsentDate.FormattingEnabled = true;
            this.comboBoxConsentDate.Location = new System.Drawing.Point(69, 25);
            this.comboBoxConsentDate.Name = "comboBoxConsentDate";
            this.comboBoxConsentDate.Size = new System.Drawing.Size(121, 21);
            this.comboBoxConsentDate.TabIndex = 1;
            this.comboBoxConsentDate.SelectedIndexChanged += new System.EventHandler(this.comboBoxConsentDate_SelectedIndexChanged);
            // 
            // UpDownConsentDate
            // 
            this.UpDownConsentDate.Location = new System.Drawing.Point(25, 25);
            this.UpDownConsentDate.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.UpDownConsentDate.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UpDownConsentDate.Name = "UpDownConsentDate";
            this.UpDownConsentDate.Size = new System.Drawing.Size(38, 20);
            this.UpDownConsentDate.TabIndex = 0;
            this.UpDownConsentDate.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UpDownConsentDate.ValueChanged += new System.EventHandler(this.UpDownConsentDate_ValueChanged);
            this.UpDownConsentDate.Enter += new System.EventHandler(this.EnterUpDownControl);
            // 
            // groupBoxQuestionnaire
            // 
            this.groupBoxQuestionnaire.Controls.Add(this.comboBoxQuestionnaire);
            this.groupBoxQuestionnaire.Controls.Add(this.UpDownQuestionnaire);
            this.groupBoxQuestionnaire.Location = new System.Drawing.Point(276, 501);
            this.groupBoxQuestionnaire.Name = "groupBoxQuestionnaire";
            this.groupBoxQuestionnaire.Size = new System.Drawing.Size(237, 59);
            this.groupBoxQuestionnaire.TabIndex = 12;
            this.groupBoxQuestionnaire.TabStop = false;
            this.groupBoxQuestionnaire.Text = "&QUESTIONNAIRE* Response older than:";
            // 
            // comboBoxQuestionnaire
            // 
            this.comboBoxQuestionnaire.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxQuestionnaire.FormattingEnabled = true;
            this.comboBoxQuestionnaire.Location = new System.Drawing.Point(70, 25);
            this.comboBoxQuestionnaire.Name = "comboBoxQuestionnaire";
            this.comboBoxQuestionnaire.Size = new System.Drawing.Size(121, 21);
            this.comboBoxQuestionnaire.TabIndex = 1;
            this.comboBoxQuestionnaire.SelectedIndexChanged += new System.EventHandler(this.comboBoxQuestionnaire_SelectedIndexChanged);
            // 
            // UpDownQuestionnaire
            // 
            this.UpDownQuestionnaire.Location = new System.Drawing.Point(25, 25);
            this.UpDownQuestionnaire.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.UpDownQuestionnaire.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UpDownQuestionnaire.Name = "UpDownQuestionnaire";
            this.UpDownQuestionnaire.Size = new System.Drawing.Size(38, 20);
            this.UpDownQuestionnaire.TabIndex = 0;
            this.UpDownQuestionnaire.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UpDownQuestionnaire.ValueChanged += new System.EventHandler(this.UpDownQuestionnaire_ValueChanged);
            this.UpDownQuestionnaire.Enter += new System.EventHandler(this.EnterUpDownControl);
            // 
            // groupBoxBirthday
            // 
            this.groupBoxBirthday.Controls.Add(this.comboBoxBirthday);
            this.groupBoxBirthday.Controls.Add(this.UpDownBirthday);
            this.groupBoxBirthday.Location = new System.Drawing.Point(276, 574);
            this.groupBoxBirthday.Name = "groupBoxBirthday";
            this.groupBoxBirthday.Size = new System.Drawing.Size(237, 59);
            this.groupBoxBirthday.TabIndex = 13;
            this.groupBoxBirthday.TabStop = false;
            this.groupBoxBirthday.Text = "BIRTHDAY* within:";
            // 
            // comboBoxBirthday
            // 
            this.comboBoxBirthday.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBirthday.FormattingEnabled = true;
            this.comboBoxBirthday.Location = new System.Drawing.Point(69, 24);
            this.comboBoxBirthday.Name = "comboBoxBirthday";
            this.comboBoxBirthday.Size = new System.Drawing.Size(121, 21);
            this.comboBoxBirthday.TabIndex = 1;
            this.comboBoxBirthday.SelectedIndexChanged += new System.EventHandler(this.comboBoxBirthday_SelectedIndexChanged);
            // 
            // UpDownBirthday
            // 
            this.UpDownBirthday.Location = new System.Drawing.Point(24, 24);
            this.UpDownBirthday.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.UpDownBirthday.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UpDownBirthday.Name = "UpDownBirthday";
            this.UpDownBirthday.Size = new System.Drawing.Size(38, 20);
            this.UpDownBirthday.TabIndex = 0;
            this.UpDownBirthday.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UpDownBirthday.ValueChanged += new System.EventHandler(this.UpDownBirthday_ValueChanged);
            this.UpDownBirthday.Enter += new System.EventHandler(this.EnterUpDownControl);
            // 
            // groupBoxBalance
            // 
            this.groupBoxBalance.Controls.Add(this.textBoxAccountBalance);
            this.groupBoxBalance.Location = new System.Drawing.Point(276, 648);
            this.groupBoxBalance.Name = "groupBoxBalance";
            this.groupBoxBalance.Size = new System.Drawing.Size(237, 51);
            this.groupBoxBalance.TabIndex = 14;
            this.groupBoxBalance.TabStop = false;
            this.groupBoxBalance.Text = "Account BALANCE* o&ver:";
            // 
            // textBoxAccountBalance
            // 
            this.textBoxAccountBalance.Location = new System.Drawing.Point(20, 20);
            this.textBoxAccountBalance.MaxLength = 10;
            this.textBoxAccountBalance.Name = "textBoxAccountBalance";
            this.textBoxAccountBalance.Size = new System.Drawing.Size(100, 20);
            this.textBoxAccountBalance.TabIndex = 0;
            this.textBoxAccountBalance.Text = "10.00";
            this.textBoxAccountBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxAccountBalance.TextChanged += new System.EventHandler(this.textBoxAccountBalance_TextChanged);
            this.textBoxAccountBalance.Leave += new System.EventHandler(this.textBoxAccountBalance_Leave);
            // 
            // groupBoxMissedAppts
            // 
            this.groupBoxMissedAppts.Controls.Add(this.labelMissedAppts);
            this.groupBoxMissedAppts.Controls.Add(this.UpDownMissedAppts);
            this.groupBoxMissedAppts.Location = new System.Drawing.Point(7, 611);
            this.groupBoxMissedAppts.Name = "groupBoxMissedAppts";
            this.groupBoxMissedAppts.Size = new System.Drawing.Size(261, 51);
            this.groupBoxMissedAppts.TabIndex = 15;
            this.groupBoxMissedAppts.TabStop = false;
            this.groupBoxMissedAppts.Text = "Number of &MISSED* Appointments";
            // 
            // labelMissedAppts
            // 
            this.labelMissedAppts.AutoSize = true;
            this.labelMissedAppts.Location = new System.Drawing.Point(59, 23);
            this.labelMissedAppts.Name = "labelMissedAppts";
            this.labelMissedAppts.Size = new System.Drawing.Size(107, 13);
            this.labelMissedAppts.TabIndex = 1;
            this.labelMissedAppts.Text = "Missed Appointments";
            // 
            // UpDownMissedAppts
            // 
            this.UpDownMissedAppts.Location = new System.Drawing.Point(13, 20);
            this.UpDownMissedAppts.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.UpDownMissedAppts.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UpDownMissedAppts.Name = "UpDownMissedAppts";
            this.UpDownMissedAppts.Size = new System.Drawing.Size(40, 20);
            this.UpDownMissedAppts.TabIndex = 0;
            this.UpDownMissedAppts.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UpDownMissedAppts.ValueChanged += new System.EventHandler(this.UpDownMissedAppts_ValueChanged);
            this.UpDownMissedAppts.Enter += new System.EventHandler(this.EnterUpDownControl);
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.checkBoxTomorrow);
            this.groupBox12.Controls.Add(this.checkBoxToday);
            this.groupBox12.Location = new System.Drawing.Point(7, 533);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(261, 73);
            this.groupBox12.TabIndex = 16;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "&Use Appointments for:";
            // 
            // checkBoxTomorrow
            // 
            this.checkBoxTomorrow.AutoSize = true;
            this.checkBoxTomorrow.Location = new System.Drawing.Point(6, 47);
            this.checkBoxTomorrow.Name = "checkBoxTomorrow";
            this.checkBoxTomorrow.Size = new System.Drawing.Size(73, 17);
            this.checkBoxTomorrow.TabIndex = 4;
            this.checkBoxTomorrow.Text = "Tomorrow";
            this.checkBoxTomorrow.UseVisualStyleBackColor = true;
            this.checkBoxTomorrow.CheckedChanged += new System.EventHandler(this.SomethingChanged);
            // 
            // checkBoxToday
            // 
            this.checkBoxToday.AutoSize = true;
            this.checkBoxToday.Checked = true;
            this.checkBoxToday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxToday.Location = new System.Drawing.Point(6, 23);
            this.checkBoxToday.Name = "checkBoxToday";
            this.checkBoxToday.Size = new System.Drawing.Size(56, 17);
            this.checkBoxToday.TabIndex = 3;
            this.checkBoxToday.Text = "Today";
            this.checkBoxToday.UseVisualStyleBackColor = true;
            this.checkBoxToday.CheckedChanged += new System.EventHandler(this.SomethingChanged);
            // 
            // groupBoxBillingTypes
            // 
            this.groupBoxBillingTypes.Controls.Add(this.listBoxBillingTypes);
            this.groupBoxBillingTypes.Controls.Add(this.checkBoxAllBillingTypes);
            this.groupBoxBillingTypes.Location = new System.Drawing.Point(519, 542);
            this.groupBoxBillingTypes.Name = "groupBoxBillingTypes";
            this.groupBoxBillingTypes.Size = new System.Drawing.Size(351, 126);
            this.groupBoxBillingTypes.TabIndex = 17;
            this.groupBoxBillingTypes.TabStop = false;
            this.groupBoxBillingTypes.Text = "Select BILLING* Types";
            // 
            // listBoxBillingTypes
            // 
            this.listBoxBillingTypes.FormattingEnabled = true;
            this.listBoxBillingTypes.Location = new System.Drawing.Point(12, 48);
            this.listBoxBillingTypes.Name = "listBoxBillingTypes";
            this.listBoxBillingTypes.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.listBoxBillingTypes.Size = new System.Drawing.Size(319, 69);
            this.listBoxBillingTypes.TabIndex = 1;
            this.listBoxBillingTypes.SelectedIndexChanged += new System.EventHandler(this.listBoxBillingTypes_SelectedIndexChanged);
            // 
            // checkBoxAllBillingTypes
            // 
            this.checkBoxAllBillingTypes.AutoSize = true;
            this.checkBoxAllBillingTypes.Checked = true;
            this.checkBoxAllBillingTypes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAllBillingTypes.Location = new System.Drawing.Point(12, 25);
            this.checkBoxAllBillingTypes.Name = "checkBoxAllBillingTypes";
            this.checkBoxAllBillingTypes.Size = new System.Drawing.Size(37, 17);
            this.checkBoxAllBillingTypes.TabIndex = 0;
            this.checkBoxAllBillingTypes.Text = "All";
            this.checkBoxAllBillingTypes.UseVisualStyleBackColor = true;
            this.checkBoxAllBillingTypes.CheckedChanged += new System.EventHandler(this.checkBoxAllBillingTypes_CheckedChanged);
            // 
            // btnRestoreDefaults
            // 
            this.btnRestoreDefaults.Location = new System.Drawing.Point(519, 676);
            this.btnRestoreDefaults.Name = "btnRestoreDefaults";
            this.btnRestoreDefaults.Size = new System.Drawing.Size(101, 23);
            this.btnRestoreDefaults.TabIndex = 18;
            this.btnRestoreDefaults.Text = "&Restore Defaults";
            this.btnRestoreDefaults.UseVisualStyleBackColor = true;
            this.btnRestoreDefaults.Click += new System.EventHandler(this.btnRestoreDefaults_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnHelp.BackgroundImage")));
            this.btnHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnHelp.Location = new System.Drawing.Point(7, 671);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(30, 32);
            this.btnHelp.TabIndex = 19;
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // AppointedPatListSetup
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(881, 713);
            this.ControlBox = false;
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnRestoreDefaults);
            this.Controls.Add(this.groupBoxBillingTypes);
            this.Controls.Add(this.groupBox12);
            this.Controls.Add(this.groupBoxMissedAppts);
            this.Controls.Add(this.groupBoxBalance);
            this.Controls.Add(this.groupBoxBirthday);
            this.Controls.Add(this.groupBoxQuestionnaire);
            this.Controls.Add(this.groupBoxConsentDate);
            this.Controls.Add(this.groupBoxApptStatus);
            this.Controls.Add(this.groupBoxPhoneNumTypes);
            this.Controls.Add(this.groupBoxContinuingCare);
            this.Controls.Add(this.groupBoxApptTypes);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "AppointedPatListSetup";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Scheduled Patients Setup";
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBoxApptTypes.ResumeLayout(false);
            this.groupBoxApptTypes.PerformLayout();
            this.groupBoxContinuingCare.ResumeLayout(false);
            this.groupBoxContinuingCare.PerformLayout();
            this.groupBoxPhoneNumTypes.ResumeLayout(false);
            this.groupBoxPhoneNumTypes.PerformLayout();
            this.groupBoxApptStatus.ResumeLayout(false);
            this.groupBoxApptStatus.PerformLayout();
            this.groupBoxConsentDate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.UpDownConsentDate)).EndInit();
            this.groupBoxQuestionnaire.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.UpDownQuestionnaire)).EndInit();
            this.groupBoxBirthday.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.UpDownBirthday)).EndInit();
            this.groupBoxBalance.ResumeLayout(false);
            this.groupBoxBalance.PerformLayout();
            this.groupBoxMissedAppts.ResumeLayout(false);
            this.groupBoxMissedAppts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UpDownMissedAppts)).EndInit();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBoxBillingTypes.ResumeLayout(false);
            this.groupBoxBillingTypes.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Row i of this list always describes m_tmpSectionsAndOrderSavedOrder[i]; every code path
        /// that adds, moves or clears rows updates both together.
        /// </summary>
        private CheckedListBox checkedListBoxSectionOrder;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBoxApptTypes;
        private Button btnMoveUp;
        private Button btnMoveDown;
        private Button btnCancel;
        private Button btnOK;
        private RadioButton radioByPatient;
        private RadioButton radioByDateTime;
        private RadioButton radioByProvider;
        private ListBox listBoxAppointmentTypes;
        private GroupBox groupBoxContinuingCare;
        private CheckBox checkBoxAllApptTypes;
        private ListBox listBoxCCTypes;
        private CheckBox checkBoxAllCCTypes;
        private GroupBox groupBoxPhoneNumTypes;
        private ListBox listBoxPhoneNumTypes;
        private CheckBox checkBoxAllPhoneNumTypes;
        private GroupBox groupBoxApptStatus;
        private CheckBox checkBoxAllApptStatuses;
        private ListBox listBoxAppointmentStatuses;
        private GroupBox groupBoxConsentDate;
        private GroupBox groupBoxQuestionnaire;
        private GroupBox groupBoxBirthday;
        private ComboBox comboBoxConsentDate;
        private NumericUpDown UpDownConsentDate;
        private ComboBox comboBoxQuestionnaire;
        private NumericUpDown UpDownQuestionnaire;
        private ComboBox comboBoxBirthday;
        private NumericUpDown UpDownBirthday;
        private GroupBox groupBoxBalance;
        private TextBox textBoxAccountBalance;
        private GroupBox groupBoxMissedAppts;
        private NumericUpDown UpDownMissedAppts;
        private Label labelMissedAppts;
        private GroupBox groupBox12;
        private CheckBox checkBoxTomorrow;
        private CheckBox checkBoxToday;
        private GroupBox groupBoxBillingTypes;
        private ListBox listBoxBillingTypes;
        private CheckBox checkBoxAllBillingTypes;
        private Button btnRemoveAll;
        private Button btnSelectAll;
        private Button btnRestoreDefaults;
        private Button btnHelp;
    }
}
