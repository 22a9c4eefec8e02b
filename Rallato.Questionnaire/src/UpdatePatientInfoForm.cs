/*
 * Runs a modal dialog that lists each patient-information question of a locked questionnaire
 * response. Each row is red when the answer differs from the same question filled from the family
 * record, and blue when it matches. The selected answer is shown in an editable Flash control,
 * with the stored family-file version in a read-only one below it. The Options drop-down checks
 * state buttons, and the Update button reads them to decide what to write: patient, spouse,
 * guarantor, employer, insurance carrier or referral records. Nearly every check first calls
 * ProcessXml and then GetResponseXml on the response control, then parses the result into a fresh
 * QuestionnaireData, so ProcessXml must always come first. After a successful write the list is
 * rebuilt from the refreshed patient, and on close the "mark as updated" check is saved to the
 * response set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Globalization;
using System.Resources;

using Infragistics.Win.UltraWinListView;

using FlashViewer;

using Rallato.Persist;
using Rallato.Persist.Core;

using Rallato.Common;
using Rallato.Common.POAssist;
using Rallato.Common.Referral;
using Rallato.Controls.ClinicalNotes;

using Rallato.PORep;
using Rallato.PORep.Questionaire;
using Rallato.PORep.Treatment;
using Rallato.PORep.Misc;
using Rallato.PORep.Misc.Reporting;
using Rallato.PORep.Misc.SelectPatient;
using Rallato.PORep.Misc.Guestimate;

using Rallato.POAssist;
using Rallato.POAssist.Insurance;
using Rallato.POAssist.PatientData;
using Rallato.POAssist.OfficeData;

using Rallato.NewPatientSetup;

using Rallato.Shared.Forms;
using Rallato.Shared.Legacy;
using Rallato.Shared.Nondb;

using Rallato.Controls;

using Rallato.ProgNoteSetup;

using Rallato.Customizer;

namespace Rallato.Questionnaire
{
	public partial class UpdatePatientInfoForm : Form, ICustomizable
	{
		/// <summary>
		/// The SB_* values are the Win32 scroll-bar selectors taken by ShowScrollBar; SB_HORZ is
		/// passed to hide the horizontal bar on the medical-alert panels while AutoScroll keeps
		/// vertical scrolling.
		/// </summary>
		private const int SB_HORZ = 0;
		private const int SB_VERT = 1;
		private const int SB_CTL = 2;
		private const int SB_BOTH = 3;

		/// <summary>
		/// Win32 ShowScrollBar from user32.dll, called by SelectionChanged right after turning
		/// AutoScroll on for the two panels that host the Flash controls.
		/// </summary>
		[DllImport("user32.dll")]
		static extern bool ShowScrollBar(IntPtr hWnd, int wBar, bool bShow);

		/// <summary>
		/// The patient arrives already opened for edit, and ShowUpdatePatientInfoForm cancels that
		/// edit after the dialog closes; it is refreshed before every rebuild of the list.
		/// </summary>
		private Patient m_selectedPatient;
		/// <summary>
		/// The locked response set under review; its ResponseSet holds the PatientInfoHasUpdated
		/// flag, the modified date shown in the title and the response date stamped on referral
		/// acts.
		/// </summary>
		private QResponseSetManager m_selectedResponseSet;
		/// <summary>
		/// The same questionnaire filled from the family record by OpenDefaultsByPatient; it is the
		/// baseline for every MarkChanges call and is reopened by RefreshListView after each
		/// update.
		/// </summary>
		private QResponseSetManager m_patientResponseSet;
		/// <summary>
		/// Source of the last referral picked in SelectReferralType; the referral branch of
		/// UpdateButton_Click writes nothing for the ReferralFile/ReferralDoctorOther checks when
		/// it is still None.
		/// </summary>
		private EReferralType m_referralType = EReferralType.None;
		/// <summary>
		/// True while no listed question is Changed; PopulateListView recomputes it and uses it to
		/// preset the Mark Responses as Updated check.
		/// </summary>
		private bool m_nothingToUpdate = true;
		/// <summary>
		/// Parallel to m_patientQuestions: each list row's Tag is one index used in both lists, so
		/// position i in each must describe the same question.
		/// </summary>
		private List<IQuestionData> m_responseQuestions;
		private List<IQuestionData> m_patientQuestions;
		/// <summary>
		/// Which popup menu OptionsButton currently shows; OptionsButton_DroppingDown reads it to
		/// decide which menu items to enable.
		/// </summary>
		private eOptionsDropdownButtonTypes m_optionsDropDownType;
		/// <summary>
		/// Images from the PatientInfo resource; index 0 marks changed (red) rows and index 1
		/// unchanged (blue) rows.
		/// </summary>
		private RallatoImageList m_PatInfoImages = new RallatoImageList();
		/// <summary>
		/// Carrier picked through Select Insurance Plan; null until picked and cleared by
		/// ClearValues on every row change.
		/// </summary>
		private InsuranceCarrier m_insurance;
		/// <summary>
		/// Dental or medical search flavour for the insurance picker, set by SelectionChanged from
		/// the question type.
		/// </summary>
		private EInsuranceFindFlavor m_InsFlavor = EInsuranceFindFlavor.NoFlavor;
		/// <summary>
		/// Referral entity and referring patient chosen in SelectReferralType; both are cleared by
		/// ClearValues so a pick never carries over to another row.
		/// </summary>
		private ReferredEntityBase m_referralDoctorOther;
		private Patient m_referralByPatient;
		/// <summary>
		/// Type and list index of the row shown; SelectionChanged sets them, and UpdateButton_Click
		/// plus the helper methods read them instead of looking up the selection again.
		/// </summary>
		private eQuestionTypes m_selectedQuestionType;
		private int m_selectedQuestionTypeIndex;
		/// <summary>
		/// Checkbox value reported by the responsible-party question: 1 means spouse, 2 means
		/// guarantor (head of house), anything else means neither.
		/// </summary>
		private Int16 m_SelectedResponsibleParty;
		/// <summary>
		/// Employer picked through Select Employer; compared with the typed name in
		/// EmployerNameChanged and written by UpdateEmployer.
		/// </summary>
		private Employer m_employer;
		/// <summary>
		/// Employer checkbox value: 0 none, 1 patient, 2 head of house, 3 both (see ShowEmployer);
		/// 1 and 3 both write to the patient's own record.
		/// </summary>
		private Int16 m_SelectedEmployerOption = 0;
		/// <summary>
		/// Snapshot of the answer as last loaded with reloadOriginal true; IsDifferences compares
		/// the live edit against it to detect unsaved edits.
		/// </summary>
		private QuestionnaireData m_OriginalQuestionData = null;
		/// <summary>
		/// Set while UpdateButton_Click runs so that the reselection done by RefreshListView does
		/// not raise the unsaved-changes prompt.
		/// </summary>
		private bool m_TurnOffMessageBoxLogic = false;
		/// <summary>
		/// Copied from HasMedicalAlertsChanged when the medical-alert row is shown; when true,
		/// Update only warns and writes nothing.
		/// </summary>
		private bool m_MedicalAlertsDiffer = false;

		/// <summary>
		/// Last value sent by the response control's IsMedAlertsScroll event; decides whether the
		/// medical-alert panels get scroll bars.
		/// </summary>
		private bool m_IsMedAlertsScroll = false;

		#region Initialize

		/* ------------------------------------------------------------------
		 * UpdatePatientInfoForm                                        [static]
		 * some hints that a response xml is being upldated & locks the resp
		 * ------------------------------------------------------------------ */
		public static DialogResult ShowUpdatePatientInfoForm(Patient CurrentPatient, QResponseSetRecord CurrentResponseSetRecord)
		{
			// Starts as Cancel so a caller whose user gives up on the lock receives Cancel.
			DialogResult result = DialogResult.Cancel;
			bool recordLocked = false;

			// Retries the lock for as long as the user answers Retry; the loop ends on a lock or
			// on Cancel.
			do
			{
				// BeginEdit returns false while another workstation holds the record.
				recordLocked = CurrentResponseSetRecord.BeginEdit();
				if (!recordLocked)
				{
					result = MessageBox.Show(
					 "This Questionnaire is being edited on another workstation.",
					 "Questionnaires",
					 MessageBoxButtons.RetryCancel);
				}
			}
			while (!recordLocked && result == DialogResult.Retry);

			// The dialog only opens with the lock held, because the form edits the response set in
			// place.
			if (recordLocked)
			{
				UpdatePatientInfoForm f = new UpdatePatientInfoForm(CurrentPatient, CurrentResponseSetRecord);

				// Blocks until the dialog closes; both edit states are then released whatever the
				// user did.
				result = f.ShowDialog();

				//
				// release record lock, remembering to end BOTH possible record open states (response record & patient table/family)
				//
				CurrentResponseSetRecord.CancelEdit();
				// The patient was handed in already opened for edit (see the constructor note), so
				// its edit state is ended here too.
				CurrentPatient.CancelEdit();
				f.Dispose();
			}

			return result;
		}

		/// <summary>
		/// Constructor for Update Patient Info Form
		/// </summary>
		private UpdatePatientInfoForm(Patient CurrentPatient, QResponseSetRecord CurrentResponseSetRecord)
		{
			try
			{
				//// NOTE: Patient and Response Set have been passed opened for edit

				if (CurrentPatient != null)
				{
					// Refresh reloads the patient, so the baseline built below reflects the
					// current family record.
					m_selectedPatient = CurrentPatient;
					m_selectedPatient.Refresh();
				}

				// Images must be loaded before PopulateListView, which reads m_PatInfoImages[0]
				// and [1] for every row.
				ResourceManager rm = new ResourceManager("Rallato.Questionnaire.PatientInfo", System.Reflection.Assembly.GetExecutingAssembly());
				m_PatInfoImages.Load(rm);

				if (CurrentResponseSetRecord != null)
				{
					//get response set data as the resp record is now locked for edit
					m_selectedResponseSet = new QResponseSetManager();
					// Reads the saved answers of the locked record into a manager this form owns.
					m_selectedResponseSet.OpenExistingResponseSet(CurrentResponseSetRecord);

					// Get XML data for associated patient
					m_patientResponseSet = new QResponseSetManager();
					// Builds the baseline questionnaire from the same QManager, filled with the
					// patient's stored data, so its questions line up with the response's.
					m_patientResponseSet.OpenDefaultsByPatient(m_selectedResponseSet.QManager, m_selectedPatient, true);

					// Mark changes for all questions that are different than on the file for the patient
					m_selectedResponseSet.CurrentQData.MarkChanges(m_patientResponseSet.CurrentQData);

					// Both lists are only taken when the form contains patient-info questions.
					if (m_selectedResponseSet.CurrentQData.HasPatientInfo)
					{
						//// Load patient info for current response set
						m_responseQuestions = m_selectedResponseSet.CurrentQData.Questions;
						m_patientQuestions = m_patientResponseSet.CurrentQData.Questions;
					}
				}

				/* ----------------------------------------------------
				 * options dlg init -- done here after proper alloc'ed
				 * ---------------------------------------------------- */

				InitializeComponent();



				responseFlashControl.IsAccessible = false;
				patientFlashControl.IsAccessible = false;
				// The handler only records whether the medical-alert content needs scrolling;
				// SelectionChanged acts on it.
				responseFlashControl.IsMedAlertsScroll += new QFlashControl.IsMedAlertsScrollEventHandler(responseFlashControl_IsMedAlertsScroll);

				// The movie is expected in a QFiles folder under the executable path; if it is
				// missing, the constructor returns before the title is set and the list is filled.
				string swfLoc = RegFuncs.GetPelneroExePath() + @"QFiles\";
				string swfFile = swfLoc + @"Questionnaire.swf";

				if (!File.Exists(swfFile))
				{
					Console.WriteLine("SWF files not found");
					return;
				}

				// Both controls load the same movie; the lower one is made read-only because it
				// shows family-file data, never input.
				responseFlashControl.LoadMovie(swfFile);
				patientFlashControl.LoadMovie(swfFile);
				patientFlashControl.SetReadOnly();

				// Title example: "Update Patient Information for " + chart name + " from " + form
				// name + ", " + short modified date.
				string formStr = "Update Patient Information for";

				if (m_selectedPatient.IsValid)
				{
					formStr += " " + m_selectedPatient.Name_LFMP_Chart_PRIVACY;
					formStr += " from " + m_selectedResponseSet.FormName;
					formStr += ", " + m_selectedResponseSet.ResponseSet.ModifiedDate.ToShortDateString();
				}

				this.Text = formStr;

				// Fills the rows only; the Load handler later selects the first row, which loads
				// both controls.
				PopulateListView();
			}
			catch (Exception ex)
			{
				MessageBox.Show(
				 "The patient information could not be loaded. Error: " + ex.Message,
				 "Questionnaires",
				 MessageBoxButtons.OK,
				 MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Mirrors the event flag into m_IsMedAlertsScroll.
		/// </summary>
		void responseFlashControl_IsMedAlertsScroll(object sender, FlashViewer.MedAlertsScrollArgs re)
		{
			if (re.isMedAlertsScroll)
			{
				m_IsMedAlertsScroll = true;
			}
			else
			{
				m_IsMedAlertsScroll = false;
			}
		}

		/// <summary>
		/// Default overload: also resets the unsaved-edit snapshot, so the loaded XML counts as
		/// unedited.
		/// </summary>
		private void LoadResponseXml(string xml)
		{
			LoadResponseXml(xml, true);
		}

		/// <summary>
		/// Parses the XML, marks each field that differs from the family record and shows the first
		/// question. With reloadOriginal false, used after a pick fills in an employer, plan or
		/// referral, the snapshot keeps the earlier answer, so IsDifferences reports the picked
		/// data as unsaved.
		/// </summary>
		private void LoadResponseXml(string xml, bool reloadOriginal)
		{
			QuestionnaireData qData = new QuestionnaireData(xml);

			// Marking against m_patientResponseSet is what highlights the differing fields in the
			// response control.
			qData.MarkChanges(m_patientResponseSet.CurrentQData);

			responseFlashControl.LoadXml(qData[0].GetXmlString(true));

			if (reloadOriginal)
			{
				// The snapshot is parsed again from the raw XML, so it holds no change marks of
				// its own.
				m_OriginalQuestionData = new QuestionnaireData(xml);
			}
		}

		/// <summary>
		/// Fill the listview with the patient info questions of the response set
		/// </summary>
		private void PopulateListView()
		{
			// try/finally makes sure EndUpdate and the cursor reset run even if building a row
			// throws.
			try
			{
				this.ultraListView1.BeginUpdate();

				this.Cursor = Cursors.WaitCursor;

				this.ultraListView1.Items.Clear();

				// Sized for every question and then trimmed to the count of rows actually built;
				// for example, 12 questions with 5 patient-info ones are resized to 5.
				UltraListViewItem[] items = new UltraListViewItem[m_responseQuestions.Count];
				// One Appearance instance is shared by all red rows and one by all blue rows, so
				// changing either alters every row of that colour.
				Infragistics.Win.Appearance blueAppearance = new Infragistics.Win.Appearance();
				Infragistics.Win.Appearance redAppearance = new Infragistics.Win.Appearance();

				int i = 0;
				UltraListViewItem item = null;
				bool addUpdateItem = false;
				// Reset before the scan; any Changed row clears it again.
				m_nothingToUpdate = true;
				for (int count = 0; count < m_responseQuestions.Count; count++)
				{
					eQuestionTypes type = m_responseQuestions[count].QuestionType;
					// Question types that are not listed here, and general questions not flagged
					// as patient info, leave addUpdateItem false and get no row.
					eQuestionTypes ss = type;

					switch (ss)
					{
						case eQuestionTypes.PI_AllInfoQ:
							item = new UltraListViewItem("PI-Patient Demographics, All", null, null);
							addUpdateItem = true;
							break;
						case eQuestionTypes.PI_BriefInfoQ:
							item = new UltraListViewItem("PI-Patient Demographics, Brief", null, null);
							addUpdateItem = true;
							break;
						case eQuestionTypes.PI_NameInfoQ:
							item = new UltraListViewItem("PI-Patient Name Info", null, null);
							addUpdateItem = true;
							break;
						case eQuestionTypes.PI_AddressInfoQ:
							item = new UltraListViewItem("PI-Patient Address Info", null, null);
							addUpdateItem = true;
							break;
						case eQuestionTypes.PI_PhoneInfoQ:
							item = new UltraListViewItem("PI-Patient Phone Info", null, null);
							addUpdateItem = true;
							break;
						case eQuestionTypes.PI_MedicalAlertQ:
							item = new UltraListViewItem("PI-Medical Alerts", null, null);
							addUpdateItem = true;
							break;
						case eQuestionTypes.PI_MembershipInfoQ:
							item = new UltraListViewItem("PI-Referral Name", null, null);
							addUpdateItem = true;
							break;
						case eQuestionTypes.PI_AllRespPartyQ:
							item = new UltraListViewItem("PI-Spouse/Responsible Party, All", null, null);
							addUpdateItem = true;
							break;
						case eQuestionTypes.PI_BriefRespPartyQ:
							item = new UltraListViewItem("PI-Spouse/Resp Party, Brief", null, null);
							addUpdateItem = true;
							break;
						case eQuestionTypes.PI_NameRespPartyQ:
							item = new UltraListViewItem("PI-Spouse/Resp Party Name Info", null, null);
							addUpdateItem = true;
							break;
						case eQuestionTypes.PI_EmployerInfoQ:
							item = new UltraListViewItem("PI-Employment Info", null, null);
							addUpdateItem = true;
							break;
						case eQuestionTypes.PI_BillPrimInsQ:
							item = new UltraListViewItem("PI-Primary Dental Insurance", null, null);
							addUpdateItem = true;
							break;
						case eQuestionTypes.PI_BriefBillPrimInsQ:
							item = new UltraListViewItem("PI-Primary Dental Ins, Brief", null, null);
							addUpdateItem = true;
							break;
						case eQuestionTypes.PI_BillSecInsQ:
							item = new UltraListViewItem("PI-Secondary Dental Insurance", null, null);
							addUpdateItem = true;
							break;
						case eQuestionTypes.PI_BriefBillSecInsQ:
							item = new UltraListViewItem("PI-Secondary Dental Ins, Brief", null, null);
							addUpdateItem = true;
							break;
						case eQuestionTypes.PI_MedPrimInsQ:
							item = new UltraListViewItem("PI-Primary Medical Insurance", null, null);
							addUpdateItem = true;
							break;
						case eQuestionTypes.PI_BriefMedPrimInsQ:
							item = new UltraListViewItem("PI-Primary Medical Ins, Brief", null, null);
							addUpdateItem = true;
							break;
						case eQuestionTypes.PI_MedSecInsQ:
							item = new UltraListViewItem("PI-Secondary Medical Insurance", null, null);
							addUpdateItem = true;
							break;
						case eQuestionTypes.PI_BriefMedSecInsQ:
							item = new UltraListViewItem("PI-Secondary Medical Ins, Brief", null, null);
							addUpdateItem = true;
							break;
						case eQuestionTypes.GeneralQ:
							// General questions are only listed when marked as used for patient
							// info.
							if (m_responseQuestions[count].IsUsedAsPatientInfo)
							{
								GeneralQuestionWithResponse generalQuestionWithResponse = (GeneralQuestionWithResponse)m_responseQuestions[count];

								// Labels keep at most the first 30 characters of the question
								// text.
								string text = generalQuestionWithResponse.Text.Length > 30 ? generalQuestionWithResponse.Text.Substring(0, 30) : generalQuestionWithResponse.Text;

								item = new UltraListViewItem("PI-" + text, null, null);

								// A general question with any non-empty answer is forced to
								// Changed, so it always shows red and can be turned into a note or
								// alert.
								if ((generalQuestionWithResponse.Response != null) && (generalQuestionWithResponse.Response.Value != null) && (generalQuestionWithResponse.Response.Value.Length > 0))
								{
									generalQuestionWithResponse.Changed = true;
								}

								addUpdateItem = true;
							}
							break;
					}

					if (addUpdateItem)
					{
						// Changed was set by MarkChanges against the family record in the
						// constructor or in RefreshListView.
						if (m_responseQuestions[count].Changed)
						{
							redAppearance.ForeColor = Color.Red;
							redAppearance.Image = m_PatInfoImages[0];
							item.Appearance = redAppearance;
							m_nothingToUpdate = false;
						}
						else
						{
							blueAppearance.ForeColor = Color.Blue;
							blueAppearance.Image = m_PatInfoImages[1];
							item.Appearance = blueAppearance;
						}
						// The Tag holds the index into the question lists, not the row position,
						// because skipped questions make the two differ.
						item.Tag = count;

						items[i] = item;
						i++;
						addUpdateItem = false;
					}
				}

				Array.Resize<UltraListViewItem>(ref items, i);
				ultraListView1.Items.AddRange(items);

				// Pre-checked when nothing differs or the set was already flagged; otherwise left
				// unchecked for staff to decide. FormClosing saves it.
				if (m_nothingToUpdate || m_selectedResponseSet.ResponseSet.PatientInfoHasUpdated)
				{
					MarkResponsesAsUpdatedCheckEditor.Checked = true;
				}
				else
				{
					MarkResponsesAsUpdatedCheckEditor.Checked = false;
				}
			}
			finally
			{
				// Makes sure a row is active after a rebuild when one exists.
				if (ultraListView1.ActiveItem == null)
				{
					if (ultraListView1.Items.Count > 0)
					{
						ultraListView1.ActiveItem = ultraListView1.Items[0];
					}
				}

				this.Cursor = Cursors.Default;
				ultraListView1.EndUpdate(true);
			}
		}

		private void CloseButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		/// <summary>
		/// Rebuilds the list after a write and keeps the same row selected. A row must be selected
		/// before the call, because its position is read from SelectedItems.First.
		/// </summary>
		private void RefreshListView()
		{
			m_selectedPatient.Refresh();

			// Reopens the family-record baseline so newly written values stop showing as
			// differences.
			m_patientResponseSet.OpenDefaultsByPatient(m_selectedResponseSet.QManager, m_selectedPatient, true);
			m_selectedResponseSet.CurrentQData.MarkChanges(m_patientResponseSet.CurrentQData);

			// Load patient info for current response set
			m_patientQuestions = m_patientResponseSet.CurrentQData.Questions;

			// The row position is saved rather than the Tag; the rebuilt list has the same row
			// order because the response questions are unchanged.
			int savedLBIndex = ultraListView1.SelectedItems.First.Index;

			PopulateListView();

			ultraListView1.SelectedItems.Add(ultraListView1.Items[savedLBIndex]);
			// Reloads both controls for the restored row with the refreshed baseline.
			SelectionChanged();
		}

		private void ultraListView1_ItemSelectionChanged(object sender, Infragistics.Win.UltraWinListView.ItemSelectionChangedEventArgs e)
		{
			SelectionChanged();
		}

		/// <summary>
		/// Reports unsaved edits: it reads the live answer, marks it against the snapshot and
		/// returns true only when the first question changed and is not a general question. Note
		/// rows therefore never prompt, and false is returned before any row is loaded.
		/// </summary>
		bool IsDifferences()
		{
			if (m_OriginalQuestionData != null)
			{
				responseFlashControl.ProcessXml();

				QuestionnaireData currentQData = new QuestionnaireData(responseFlashControl.GetResponseXml());

				currentQData.MarkChanges(m_OriginalQuestionData);

				if ((currentQData[0] != null) && (currentQData[0].Changed) && (currentQData[0].QuestionType != eQuestionTypes.GeneralQ))
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Compares the live answer with whatever the lower control currently shows, which may be
		/// spouse, guarantor or employer data rather than the stored question. It returns true only
		/// when nothing differs, and returns false when parsing fails or no question is present.
		/// </summary>
		private bool IsSameAsFamilyFile()
		{
			try
			{
				responseFlashControl.ProcessXml();

				QuestionnaireData currentQData = new QuestionnaireData(responseFlashControl.GetResponseXml());

				patientFlashControl.ProcessXml();

				QuestionnaireData origQData = new QuestionnaireData(patientFlashControl.GetResponseXml());

				// The second argument false is passed only in this comparison; every other
				// MarkChanges call here uses the one-argument form.
				currentQData.MarkChanges(origQData, false);

				if ((currentQData[0] != null) && (!currentQData[0].Changed))
				{
					return true;
				}
			}
			catch (Exception ex)
			{
				return false;
			}

			return false;
		}

		/// <summary>
		/// Runs before the selection moves and guards unsaved edits in the current row.
		/// </summary>
		private void ultraListView1_ItemSelectionChanging(object sender, Infragistics.Win.UltraWinListView.ItemSelectionChangingEventArgs e)
		{

			// Suppressed while UpdateButton_Click runs, since the refresh reselects rows on
			// purpose.
			if (m_TurnOffMessageBoxLogic)
			{
				return;
			}

			if (ultraListView1.SelectedItems.First != null)
			{
				int selectedIndex = ultraListView1.SelectedItems.First.Index;

				if (IsDifferences())
				{
					if (DialogResult.Yes == MessageBox.Show("Changes to the information have not been used to update the\nFamily File information.  If you continue, the changes will be lost.\n\nContinue?",
					 "Questionnaires",
					 MessageBoxButtons.YesNo,
					 MessageBoxIcon.Question))
					{
						// On Yes the current row is reloaded, dropping the edits, and the
						// selection change then goes ahead.
						SelectionChanged();
						return;
					}
					else
					{
						// On No the change is cancelled and the old row is activated again.
						e.Cancel = true;
						ultraListView1.Items[selectedIndex].Activate();
					}
				}
			}
		}

		/// <summary>
		/// Clears every pick and unchecks every state button, so options chosen for one question
		/// never apply to the next.
		/// </summary>
		private void ClearValues()
		{
			m_employer = null;
			m_insurance = null;
			m_referralByPatient = null;
			m_referralDoctorOther = null;

			foreach (Infragistics.Win.UltraWinToolbars.ToolBase tb in ultraToolbarsManager1.Tools)
			{
				if (tb is Infragistics.Win.UltraWinToolbars.StateButtonTool)
				{
					(tb as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked = false;
				}
			}
		}

		/// <summary>
		/// Loads both controls for the selected row and sets up the buttons and options menu for
		/// its question type. Everything per-row starts from ClearValues, so pick state always
		/// begins empty.
		/// </summary>
		private void SelectionChanged()
		{
			ClearValues();

			// Scrolling is off by default and turned back on only for the medical-alert row when
			// its content needs it.
			panel2.AutoScroll = false;
			panel3.AutoScroll = false;

			// With no selection, or a row without a Tag, nothing is loaded.
			if ((ultraListView1.SelectedItems.First == null) || (ultraListView1.SelectedItems.First.Tag == null))
			{
				return;
			}

			int itemIndex = (int)ultraListView1.SelectedItems.First.Tag;
			m_selectedQuestionTypeIndex = itemIndex;

			OptionsButton.Enabled = true;
			OptionsButton.Show();

			// The row colour set by PopulateListView decides whether the answer can be edited in
			// the response control.
			if (ultraListView1.SelectedItems.First.Appearance.ForeColor == Color.Red)
			{
				UpdateButton.Enabled = true;
				OptionsButton.Enabled = true;
				responseFlashControl.SetWriteable();
			}
			else
			{
				UpdateButton.Enabled = false;
				OptionsButton.Enabled = false;
				responseFlashControl.SetReadOnly();
			}

			// Populate and show patient info
			LoadResponseXml(m_responseQuestions[itemIndex].GetXmlString());
			// Detaches the responsible-party and employer handlers; the spouse/resp-party and
			// employer cases below reattach them, so at most one subscription of each is active and
			// only for those questions.
			responseFlashControl.ResponsiblePartyChanged -= new QFlashControl.ResponsiblePartyChangedEventHandler(responseFlashControl_ResponsiblePartyChanged);
			responseFlashControl.EmployerChanged -= new QFlashControl.EmployerChangedEventHandler(responseFlashControl_EmployerChanged);

			// The lower control starts with the family-file version of the same question; the
			// spouse and employer cases may replace it.
			patientFlashControl.LoadXml(m_patientQuestions[itemIndex].GetXmlString(true));

			patientFlashControl.ShowFlash();
			patientFlashControl.Show();

			// Defaults for a loaded row; the switch below disables or hides parts for particular
			// types.
			ShowDifferencesBtn.Enabled = true;
			UpdateButton.Enabled = true;
			ultraPictureBox2.Enabled = true;
			rallatoGroupBox2.Enabled = true;

			eQuestionTypes qToCheck = m_responseQuestions[itemIndex].QuestionType;
			m_selectedQuestionType = qToCheck;

			switch (qToCheck)
			{
				// Medical alerts have no options menu, and the method returns early, skipping the
				// setup below.
				case eQuestionTypes.PI_MedicalAlertQ:
					OptionsButton.Enabled = false;
					OptionsButton.Hide();
					bool isDifferent = (m_responseQuestions[itemIndex] as MedicalAlertsQuestion).HasMedicalAlertsChanged;
					// Kept for UpdateButton_Click, which refuses to write alerts when the
					// definitions differ.
					m_MedicalAlertsDiffer = isDifferent;
					if (m_IsMedAlertsScroll)
					{
						panel2.AutoScroll = true;
						panel3.AutoScroll = true;

						// Hides only the horizontal bars, so the panels scroll vertically.
						ShowScrollBar(panel2.Handle, SB_HORZ, false);
						ShowScrollBar(panel3.Handle, SB_HORZ, false);					
					}
					return;

				// Referral rows get the Referral Options menu.
				case eQuestionTypes.PI_MembershipInfoQ:
					OptionsButton.Text = "Referral &Options";
					m_optionsDropDownType = eOptionsDropdownButtonTypes.Referral;

					OptionsButton.PopupItem = ultraToolbarsManager1.Tools["Referral Options"] as Infragistics.Win.IPopupItem;

					break;

				// Spouse/responsible-party rows show, in the lower control, the stored data of
				// whichever person the answer's checkbox names.
				case eQuestionTypes.PI_AllRespPartyQ:
				case eQuestionTypes.PI_BriefRespPartyQ:
				case eQuestionTypes.PI_NameRespPartyQ:
					{
						OptionsButton.Text = "Spouse/Resp Party &Options";
						m_optionsDropDownType = eOptionsDropdownButtonTypes.SpouseRespParty;
						OptionsButton.PopupItem = ultraToolbarsManager1.Tools["Spouse/Resp Party"] as Infragistics.Win.IPopupItem;

						responseFlashControl.ResponsiblePartyChanged += new QFlashControl.ResponsiblePartyChangedEventHandler(responseFlashControl_ResponsiblePartyChanged);
						// Initial checkbox value from the saved answer; later clicks arrive
						// through ResponsiblePartyChanged.
						Int16 val = (m_responseQuestions[itemIndex] as ResponsiblePartyQuestion).GetCheckedResponsibleParty();
						ShowResponsibleParty(val);
					}
					break;

				// Employer rows show the stored employer that matches the answer's checkbox in the
				// lower control.
				case eQuestionTypes.PI_EmployerInfoQ:
					{
						OptionsButton.Text = "Employer &Options";
						m_optionsDropDownType = eOptionsDropdownButtonTypes.Employer;
						OptionsButton.PopupItem = ultraToolbarsManager1.Tools["Employer"] as Infragistics.Win.IPopupItem;

						responseFlashControl.EmployerChanged += new QFlashControl.EmployerChangedEventHandler(responseFlashControl_EmployerChanged);
						Int16 val = (m_responseQuestions[itemIndex] as EmployerQuestion).GetCheckedEmployer();
						ShowEmployer(val);
					}
					break;

				// Full dental insurance: options and Update are disabled when the patient has no
				// coverage in that slot.
				case eQuestionTypes.PI_BillPrimInsQ:
				case eQuestionTypes.PI_BillSecInsQ:
					OptionsButton.Text = "Insurance &Options";
					m_optionsDropDownType = eOptionsDropdownButtonTypes.Insurance;
					OptionsButton.PopupItem = ultraToolbarsManager1.Tools["Insurance"] as Infragistics.Win.IPopupItem;
					m_InsFlavor = EInsuranceFindFlavor.InsureType_Dental;

					if (!HasInsurance())
					{
						OptionsButton.Enabled = false;
						UpdateButton.Enabled = false;
					}
					break;

				// Full medical insurance follows the same rule with the medical search flavour.
				case eQuestionTypes.PI_MedPrimInsQ:
				case eQuestionTypes.PI_MedSecInsQ:
					OptionsButton.Text = "Insurance &Options";
					m_optionsDropDownType = eOptionsDropdownButtonTypes.Insurance;
					OptionsButton.PopupItem = ultraToolbarsManager1.Tools["Insurance"] as Infragistics.Win.IPopupItem;
					m_InsFlavor = EInsuranceFindFlavor.InsureType_Medical;

					if (!HasInsurance())
					{
						OptionsButton.Enabled = false;
						UpdateButton.Enabled = false;
					}
					break;

				// Brief insurance rows use the smaller InsuranceBrief menu, which only offers
				// picking a plan.
				case eQuestionTypes.PI_BriefBillPrimInsQ:
				case eQuestionTypes.PI_BriefBillSecInsQ:
					OptionsButton.Text = "Insurance &Options";
					m_optionsDropDownType = eOptionsDropdownButtonTypes.InsuranceBrief;
					OptionsButton.PopupItem = ultraToolbarsManager1.Tools["InsuranceBrief"] as Infragistics.Win.IPopupItem;
					m_InsFlavor = EInsuranceFindFlavor.InsureType_Dental;

					if (!HasInsurance())
					{
						OptionsButton.Enabled = false;
						UpdateButton.Enabled = false;
					}
					break;

				case eQuestionTypes.PI_BriefMedPrimInsQ:
				case eQuestionTypes.PI_BriefMedSecInsQ:
					OptionsButton.Text = "Insurance &Options";
					m_optionsDropDownType = eOptionsDropdownButtonTypes.InsuranceBrief;
					OptionsButton.PopupItem = ultraToolbarsManager1.Tools["InsuranceBrief"] as Infragistics.Win.IPopupItem;
					m_InsFlavor = EInsuranceFindFlavor.InsureType_Medical;

					if (!HasInsurance())
					{
						OptionsButton.Enabled = false;
						UpdateButton.Enabled = false;
					}
					break;

				// General questions have no family-file counterpart, so the lower side is hidden
				// and only note and alert options remain.
				case eQuestionTypes.GeneralQ:
					OptionsButton.Text = "Note &Options";
					m_optionsDropDownType = eOptionsDropdownButtonTypes.Notes;
					OptionsButton.PopupItem = ultraToolbarsManager1.Tools["Note Options"] as Infragistics.Win.IPopupItem;
					patientFlashControl.Hide();
					ShowDifferencesBtn.Enabled = false;
					UpdateButton.Enabled = false;
					ultraPictureBox2.Enabled = false;
					rallatoGroupBox2.Enabled = false;
					break;

				// Demographic rows have no options menu; Update writes them directly.
				default:
					OptionsButton.Enabled = false;
					OptionsButton.Hide();
					break;
			}
		}

		void responseFlashControl_EmployerChanged(object sender, FlashViewer.CheckBoxChangedArgs re)
		{
			ShowEmployer(re.value);
		}

		void responseFlashControl_ResponsiblePartyChanged(object sender, FlashViewer.CheckBoxChangedArgs re)
		{
			ShowResponsibleParty(re.value);
		}

		/// <summary>
		/// Shows the spouse (1) or guarantor (2) in the lower control and hides it for other values
		/// or when that person is missing. The Change Family File button is disabled and unchecked
		/// first; only the overload enables it again, and only for a person who is not archived.
		/// </summary>
		private void ShowResponsibleParty(Int16 value)
		{
			m_SelectedResponsibleParty = value;
			ultraToolbarsManager1.Tools["Change Family File for Displayed Family Member"].SharedProps.Enabled = false;
			(ultraToolbarsManager1.Tools["Change Family File for Displayed Family Member"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked = false;

			if (value == 1)
			{
				Patient patient = null;

				if (m_selectedPatient.IsValid)
				{
					patient = m_selectedPatient.Spouse;
				}

				if (patient != null)
				{
					ShowResponsibleParty(patient, value);
				}
				else
				{
					patientFlashControl.HideFlash();
				}
			}
			else if (value == 2)
			{
				Patient patient = null;

				if (m_selectedPatient.IsValid)
				{
					patient = m_selectedPatient.Guarantor;
				}

				if (patient != null)
				{
					ShowResponsibleParty(patient, value);
				}
				else
				{
					patientFlashControl.HideFlash();
				}
			}
			else
			{
				patientFlashControl.HideFlash();
			}
		}

		/// <summary>
		/// Clones the stored question so m_patientQuestions stays unchanged, then fills the clone
		/// with the person's data. For an archived person the lower control is left as it was and
		/// the button stays disabled.
		/// </summary>
		private void ShowResponsibleParty(Patient patient, Int16 value)
		{
			if (patient.Status != EPatientStatus.Archived)
			{
				ultraToolbarsManager1.Tools["Change Family File for Displayed Family Member"].SharedProps.Enabled = true;

				ResponsiblePartyQuestion newPIData = (ResponsiblePartyQuestion)(m_patientQuestions[m_selectedQuestionTypeIndex] as ResponsiblePartyQuestion).Clone();

				newPIData.AddThisPatientInfo(patient, value);

				patientFlashControl.LoadXml(newPIData.GetXmlString(true));
				patientFlashControl.ShowFlash();
			}
		}

		/// <summary>
		/// Picks the stored employer for the checkbox value: 1 patient, 2 guarantor, 3 patient only
		/// if head of house. For example, option 3 for a patient who is not head of house finds no
		/// employer, hides the lower control and leaves Change Family File Employer disabled.
		/// </summary>
		private void ShowEmployer(Int16 value)
		{
			m_SelectedEmployerOption = value;
			Employer emp = null;
			ultraToolbarsManager1.Tools["Change Family File Employer"].SharedProps.Enabled = false;
			(ultraToolbarsManager1.Tools["Change Family File Employer"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked = false;

			if (m_SelectedEmployerOption == 1) // Employer value for patient
			{
				if (m_selectedPatient.PatientEmployer.IsValid)
				{
					emp = m_selectedPatient.PatientEmployer;
				}
			}
			else if (m_SelectedEmployerOption == 2) // Employer value for HOH, responsible party
			{
				if (m_selectedPatient.Guarantor.PatientEmployer.IsValid)
				{
					emp = m_selectedPatient.Guarantor.PatientEmployer;
				}
			}
			else if (m_SelectedEmployerOption == 3)  // Used by both prient and hoh
			{
				if (m_selectedPatient.IsHeadOfHouse && m_selectedPatient.PatientEmployer.IsValid)
				{
					emp = m_selectedPatient.PatientEmployer;
				}
			}

			if (emp != null)
			{
				EmployerQuestion newPIData = (EmployerQuestion)(m_patientQuestions[m_selectedQuestionTypeIndex] as EmployerQuestion).Clone();

				// The option is passed as text, for example "2".
				newPIData.AddEmployer(emp, m_SelectedEmployerOption.ToString());

				patientFlashControl.LoadXml(newPIData.GetXmlString(true));
				patientFlashControl.ShowFlash();
				ultraToolbarsManager1.Tools["Change Family File Employer"].SharedProps.Enabled = true;
			}
			else
			{
				patientFlashControl.HideFlash();
			}
		}

		private void OptionsButton_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Dispatches menu clicks by tool key; the keys must match the tool names in the designer.
		/// </summary>
		private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			switch (e.Tool.Key)
			{
				case "Select Referred By...":
					SelectReferralType();
					break;
				// Unchecking either referral option disables Add Selected, so it can only be
				// checked again by picking a referral.
				case "Add Selected Referred By for Patient":
				case "Create New Referred By for Patient":
					if (!((ultraToolbarsManager1.Tools["Add Selected Referred By for Patient"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked))
					{
						ultraToolbarsManager1.Tools["Add Selected Referred By for Patient"].SharedProps.Enabled = false;
					}
					break;
				// The employer search is seeded with the name typed in the answer: insurance rows
				// read it from InsuranceQuestion, other rows from EmployerQuestion.
				case "Select Employer...":
					if (m_employer == null)
					{
						m_employer = new Employer();
					}

					if ((m_selectedQuestionType == eQuestionTypes.PI_BillPrimInsQ) ||
						 (m_selectedQuestionType == eQuestionTypes.PI_BillSecInsQ) ||
						 (m_selectedQuestionType == eQuestionTypes.PI_MedPrimInsQ) ||
						 (m_selectedQuestionType == eQuestionTypes.PI_MedSecInsQ))
					{
						responseFlashControl.ProcessXml();

						QuestionnaireData currentQData = new QuestionnaireData(responseFlashControl.GetResponseXml());

						InsuranceQuestion iQ = (InsuranceQuestion)currentQData.Questions[0];

						SelectEmployer.Launch(ref m_employer, iQ.GetEmployerName());
					}
					else
					{
						responseFlashControl.ProcessXml();
						QuestionnaireData currentQData = new QuestionnaireData(responseFlashControl.GetResponseXml());

						EmployerQuestion eQ = (EmployerQuestion)currentQData.Questions[0];

						SelectEmployer.Launch(ref m_employer, eQ.GetEmployerName());
					}

					// An invalid result, for example a cancelled search, leaves the options as
					// they were.
					if (!m_employer.IsValid)
					{
						return;
					}

					// Writes the picked employer into the response control and checks Use Selected
					// Employer.
					PopulateEmployer();
					ultraToolbarsManager1.Tools["Use Selected Employer"].SharedProps.Enabled = true;
					(ultraToolbarsManager1.Tools["Use Selected Employer"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked = true;

					break;

				case "Use Selected Employer":
					if (!((ultraToolbarsManager1.Tools["Use Selected Employer"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked))
					{
						ultraToolbarsManager1.Tools["Use Selected Employer"].SharedProps.Enabled = false;
					}
					break;
				// Checking Create New clears and disables Use Selected, so only a new pick can
				// bring it back.
				case "Create New Employer":

					if ((ultraToolbarsManager1.Tools["Create New Employer"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked)
					{
						(ultraToolbarsManager1.Tools["Use Selected Employer"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked = false;
						ultraToolbarsManager1.Tools["Use Selected Employer"].SharedProps.Enabled = false;
					}
					break;
				// Changing the stored employer likewise clears a pending Use Selected choice.
				case "Change Family File Employer":

					if ((ultraToolbarsManager1.Tools["Use Selected Employer"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked)
					{
						ultraToolbarsManager1.Tools["Use Selected Employer"].SharedProps.Enabled = false;
						(ultraToolbarsManager1.Tools["Use Selected Employer"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked = false;
					}
					break;
				// The carrier type follows the flavour; NoFlavor falls back to dental.
				case "Select Insurance Plan...":
					switch (m_InsFlavor)
					{
						case EInsuranceFindFlavor.InsureType_Dental:
							m_insurance = new DentalCarrier();
							break;
						case EInsuranceFindFlavor.InsureType_Medical:
							m_insurance = new MedicalCarrier();
							break;
						case EInsuranceFindFlavor.OurAddress_Dental:
							m_insurance = new DentalCarrier();
							break;
						case EInsuranceFindFlavor.OurAddress_Medical:
							m_insurance = new MedicalCarrier();
							break;
						case EInsuranceFindFlavor.NoFlavor:
							m_insurance = new DentalCarrier();
							break;
					}

					responseFlashControl.ProcessXml();

					QuestionnaireData insCurrentQData = new QuestionnaireData(responseFlashControl.GetResponseXml());

					InsuranceQuestion iData = (InsuranceQuestion)insCurrentQData.Questions[0];

					// Seeds the search with the plan name typed in the answer.
					SelectInsuranceCarrier.Launch(ref m_insurance, m_InsFlavor, iData.GetInsurancePlanName());

					if (!m_insurance.IsValid)
					{
						return;
					}

					// Writes the picked plan into the response control and checks Use Selected
					// Insurance Plan.
					PopulateInsurance();
					ultraToolbarsManager1.Tools["Use Selected Insurance Plan"].SharedProps.Enabled = true;
					(ultraToolbarsManager1.Tools["Use Selected Insurance Plan"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked = true;

					break;

				case "Use Selected Insurance Plan":
					if (!((ultraToolbarsManager1.Tools["Use Selected Insurance Plan"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked))
					{
						ultraToolbarsManager1.Tools["Use Selected Insurance Plan"].SharedProps.Enabled = false;
					}
					break;
				// Appends "question text, CRLF, answer" to the patient's note through the native
				// helper; bare line feeds in the answer become CRLF first.
				case "Add to Patient Note":
					{
						responseFlashControl.ProcessXml();
						QuestionnaireData qData = new QuestionnaireData(responseFlashControl.GetResponseXml());
						GeneralQuestionWithResponse theQuestion = ((GeneralQuestionWithResponse)(qData.Questions[0]));
						string theResponse = theQuestion.Response != null ? theQuestion.Response.Value : "";
						theResponse = Regex.Replace(theResponse, "\n", "\r\n");

						string appendToEnd = (theQuestion.Text + "\r\n" + theResponse);

						long noteID = DTXUTIL_LB_AppendToPatientNote(
						 Handle,
						 (int)m_selectedPatient.PatientId,
						 appendToEnd);
					}
					break;
				// Opens the clinical-note form prefilled with the question and answer, without the
				// line-feed conversion.
				case "Create a Clinical Note":
					{
						responseFlashControl.ProcessXml();
						QuestionnaireData qData = new QuestionnaireData(responseFlashControl.GetResponseXml());
						GeneralQuestionWithResponse theQuestion = ((GeneralQuestionWithResponse)(qData.Questions[0]));
						string theResponse = theQuestion.Response != null ? theQuestion.Response.Value : "";

						string appendToEnd = theQuestion.Text + "\r\n" + theResponse;

						Rallato.Controls.ClinicalNotes.Helper_Forms.CreateSingleNoteForm.Launch(m_selectedPatient, appendToEnd);
					}

					break;
				// The same text goes to the account note of the patient's guarantor, keyed by
				// GuarantorId.
				case "Add to Guarantor Account Note":
					{
						responseFlashControl.ProcessXml();
						QuestionnaireData qData = new QuestionnaireData(responseFlashControl.GetResponseXml());
						GeneralQuestionWithResponse theQuestion = ((GeneralQuestionWithResponse)(qData.Questions[0]));
						string theResponse = theQuestion.Response != null ? theQuestion.Response.Value : "";
						theResponse = Regex.Replace(theResponse, "\n", "\r\n");
						string appendToEnd = (theQuestion.Text + "\r\n" + theResponse);

						long noteID = DTXUTIL_AppendToGuarAccountNote(
						 Handle,
						 (int)m_selectedPatient.GuarantorId,
						 appendToEnd);
					}
					break;

				// Both alert kinds share this code; only Create Patient Alert sets personalAlert.
				case "Create Patient Alert":
				case "Create Family Alert":
					{
						responseFlashControl.ProcessXml();
						QuestionnaireData qData = new QuestionnaireData(responseFlashControl.GetResponseXml());

						GeneralQuestionWithResponse theQuestion = ((GeneralQuestionWithResponse)(qData.Questions[0]));
						string theResponse = theQuestion.Response != null ? theQuestion.Response.Value : "";
						theResponse = Regex.Replace(theResponse, "\n", "\r\n");
						string theMessage = (theQuestion.Text + "\r\n" + theResponse);

						bool personalAlert = false;
						if (e.Tool.Key == "Create Patient Alert")
						{
							personalAlert = true;
						}

						string desc = theQuestion.Text;
						// The alert description keeps the first 14 characters; for example, "Do
						// you have allergies?" becomes "Do you have al".
						if (desc.Length > 14)
						{
							desc = desc.Substring(0, 14);
						}

						Rallato.Shared.Legacy.LegacyFuncs.SetupPatientAlertWithDescNote(
						 Handle,
						 (int)m_selectedPatient.PatientId,
						 desc,
						 theMessage,
						 personalAlert);
					}
					break;
			}
		}

		/// <summary>
		/// Referred By is really Referral. Which appends referral
		/// entities under other sources once we open Select Patient
		/// on the responseFlash.
		/// </summary>
		private void SelectReferralType()
		{
			// Two routes: a referring patient picked from the patient file, or a referral entity
			// picked by name. In both, a clone of the original answer gets the chosen name, is
			// loaded without resetting the snapshot and checks Add Selected Referred By.
			Rallato.Shared.Forms.SelectPatientForm.ReturnValueEnum result = SelectPatientForm.ReturnValueEnum.Cancelled;

			SelectReferralByTypeForm selectReferralType = new SelectReferralByTypeForm();

			selectReferralType.ShowDialog();

			if (selectReferralType.DialogResult == System.Windows.Forms.DialogResult.OK)
			{
				if (selectReferralType.ReferralType == EReferralType.ReferralFile)
				{
					if (m_referralByPatient == null)
					{
						m_referralByPatient = new Patient();
					}

					bool walkinResponsible = false;
					result = SelectPatientForm.Launch(ref m_referralByPatient, ref walkinResponsible, Password.GetLoggedUserId());

					// Only a PatientSelected_Pelnero result is accepted; any other result leaves
					// the referral unchanged.
					if (result == SelectPatientForm.ReturnValueEnum.PatientSelected_Pelnero)
					{
						m_referralType = EReferralType.ReferralFile;
						// Cloning from m_responseQuestions replaces whatever was typed in the
						// control with the original answer plus the picked name.
						ReferralQuestion origReferral = (ReferralQuestion)m_responseQuestions[m_selectedQuestionTypeIndex];
						ReferralQuestion newReferral = (ReferralQuestion)origReferral.Clone();
						newReferral.AddReferral(m_referralByPatient.Name_TLFM);

						LoadResponseXml(newReferral.GetXmlString(), false);
						ultraToolbarsManager1.Tools["Add Selected Referred By for Patient"].SharedProps.Enabled = true;
						(ultraToolbarsManager1.Tools["Add Selected Referred By for Patient"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked = true;
					}
				}
				else
				{
					if (m_referralDoctorOther == null)
					{
						m_referralDoctorOther = new ReferredByEntity();
					}

					responseFlashControl.ProcessXml();

					QuestionnaireData currentQData = new QuestionnaireData(responseFlashControl.GetResponseXml());

					ReferralQuestion newQ = (ReferralQuestion)currentQData.Questions[0];

					// The entity search is seeded with the referral name currently typed in the
					// answer.
					SelectReferralEntity.Launch(ref m_referralDoctorOther, newQ.GetReferral());

					if (m_referralDoctorOther.IsValid)
					{
						m_referralType = EReferralType.ReferralDoctorOther;
						ReferralQuestion origReferral = (ReferralQuestion)m_responseQuestions[m_selectedQuestionTypeIndex];
						ReferralQuestion newReferral = (ReferralQuestion)origReferral.Clone();
						newReferral.AddReferral(m_referralDoctorOther.Name_TLFM);

						LoadResponseXml(newReferral.GetXmlString(), false);
						ultraToolbarsManager1.Tools["Add Selected Referred By for Patient"].SharedProps.Enabled = true;
						(ultraToolbarsManager1.Tools["Add Selected Referred By for Patient"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked = true;
					}
				}

			}

		}

		/// <summary>
		/// Writes the displayed answer into the family record according to the row type and the
		/// checked options. Every branch validates first, and a break out of the switch leaves
		/// patientUpdated false, so nothing is refreshed or reported.
		/// </summary>
		private void UpdateButton_Click(object sender, EventArgs e)
		{
			try
			{
				bool patientUpdated = false;
				// Keeps ItemSelectionChanging from prompting while RefreshListView reselects the
				// row.
				m_TurnOffMessageBoxLogic = true;

				responseFlashControl.ProcessXml();

				// Mark changes for all questions that are different than on the file for the patient
				QuestionnaireData currentQData = new QuestionnaireData(responseFlashControl.GetResponseXml());

				currentQData.MarkChanges(m_patientResponseSet.CurrentQData);

				// Reloads the answer with change marks so differing fields stay highlighted.
				responseFlashControl.LoadXml(currentQData[0].GetXmlString(true));

				if (m_selectedPatient.Status == EPatientStatus.Archived)
				{
					MessageBox.Show(
					 "The patient has been archived in the Family File. The patient's status must be changed in the Family File before Update Patient Information can be used.",
					 "Questionnaires",
					 MessageBoxButtons.OK,
					 MessageBoxIcon.Asterisk);

					return;
				}

				// Refuses when the answer matches the lower control exactly.
				if (IsSameAsFamilyFile())
				{
					MessageBox.Show("There isn't any information to update.",
					 "Questionnaires",
					 MessageBoxButtons.OK,
					 MessageBoxIcon.Asterisk);

					return;
				}

				DialogResult confirmResult;

				Cursor cursor = null;
				List<int> l;

				switch (m_selectedQuestionType)
				{
					case eQuestionTypes.PI_AllInfoQ:
					case eQuestionTypes.PI_BriefInfoQ:
					case eQuestionTypes.PI_NameInfoQ:
					case eQuestionTypes.PI_AddressInfoQ:
					case eQuestionTypes.PI_PhoneInfoQ:
						// A name is required only for the three types that contain name fields.
						if ((m_selectedQuestionType == eQuestionTypes.PI_AllInfoQ) ||
						 (m_selectedQuestionType == eQuestionTypes.PI_BriefInfoQ) ||
						 (m_selectedQuestionType == eQuestionTypes.PI_NameInfoQ))
						{
							if (!((PatientQuestion)currentQData[0]).HasValidNameData())
							{
								MessageBox.Show(
								 "A patient name must be entered.",
								 "Questionnaires",
								 MessageBoxButtons.OK,
								 MessageBoxIcon.Warning);
								break;
							}
						}

						confirmResult = MessageBox.Show(
						 "The displayed information will be used to update\nthe patient's information in the Family File.\n\nContinue?",
						 "Questionnaires",
						 MessageBoxButtons.YesNo,
						 MessageBoxIcon.Question);

						if (confirmResult == DialogResult.Yes)
						{
							// false means only responses marked Changed are copied onto the
							// patient.
							patientUpdated = UpdatePatientInfo(m_selectedPatient, currentQData[0], false);
						}
						break;

					case eQuestionTypes.PI_MedicalAlertQ:

						// When alert definitions have changed since the form was built, only a
						// warning is shown.
						if (m_MedicalAlertsDiffer)
						{
							MessageBox.Show(
							 "The Medical Alerts for Family File have been changed from Definitions in the Office Manager.\n\nYou need to update the patient's Medical Alerts from the Family File.\n\nPlease edit this questionnaire form from Questionnaires Setup for a new version of the form\nwith up-to-date Medical Alerts for future patient responses.",
							 "Questionnaires",
							 MessageBoxButtons.OK,
							 MessageBoxIcon.Warning);
						}
						else
						{
							confirmResult = MessageBox.Show(
							 "The patient's medical alerts will be updated in the Family File.\n\nContinue?",
							 "Questionnaires",
							 MessageBoxButtons.YesNo,
							 MessageBoxIcon.Question);

							if (confirmResult == DialogResult.Yes)
							{
								// Collects the ItemIDs of the checked alerts, skipping any that do
								// not parse, and replaces the patient's whole alert list. For
								// example, checked items "3" and "7" give [3, 7].
								l = new List<int>(5) { };
								foreach (ResponseData resp in currentQData[0].Responses)
								{
									try
									{
										if (resp.Selected.GetValueOrDefault())
										{
											l.Add(int.Parse(resp.ItemID));
										}
									}
									catch (Exception ex)
									{
									}
								}
								m_selectedPatient.MedicalAlertIDList = l.ToArray();
								patientUpdated = UpdatePatientObject(m_selectedPatient);
							}
						}
						break;

					case eQuestionTypes.PI_MembershipInfoQ:
						// Validation and confirmation run once per response of the referral
						// question; the breaks below leave this foreach, not the switch.
						foreach (ResponseData resp in currentQData[0].Responses)
						{
							try
							{
								if (!ReferralEntryExists())
								{
									MessageBox.Show(
									 "A referral name must be entered.",
									 "Questionnaires",
									 MessageBoxButtons.OK,
									 MessageBoxIcon.Warning);
									break;
								}
								else
								{
									if (!(ultraToolbarsManager1.Tools["Add Selected Referred By for Patient"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked &&
									 !(ultraToolbarsManager1.Tools["Create New Referred By for Patient"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked)
									{
										MessageBox.Show(
										 "A Referral Option must be selected.",
										 "Questionnaires",
										 MessageBoxButtons.OK,
										 MessageBoxIcon.Warning);
										break;
									}
								}
							}
							catch (Exception ex)
							{
							}

							if ((ultraToolbarsManager1.Tools["Add Selected Referred By for Patient"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked)
							{
								confirmResult = MessageBox.Show(
								 "The selected Referred By will be added\nfor the patient in the Family File.\n\nContinue?",
								 "Questionnaires",
								 MessageBoxButtons.YesNo,
								 MessageBoxIcon.Question);

								if (confirmResult == DialogResult.Yes)
								{
									// A referring patient gets their referral record updated
									// first; then referral acts dated with the response date are
									// created for this patient.
									if (m_referralType == EReferralType.ReferralFile)
									{
										ReferralFuncs.LaunchUpdatePatientReferralRec(m_referralByPatient.PatientId);
										ReferralFuncs.LaunchCreateReferralActs(m_selectedPatient.PatientId,
										 (byte)EReferralType.ReferralFile,
										 m_referralByPatient.PatientId,
										 LegacyFuncs.ConvertToRallatoDate(m_selectedResponseSet.ResponseSet.ResponseDate));

										patientUpdated = true;
									}

									if (m_referralType == EReferralType.ReferralDoctorOther)
									{
										ReferralFuncs.LaunchCreateReferralActs(m_selectedPatient.PatientId,
										 (byte)EReferralType.ReferralDoctorOther,
										 m_referralDoctorOther.ReferralId,
										 LegacyFuncs.ConvertToRallatoDate(m_selectedResponseSet.ResponseSet.ResponseDate));

										patientUpdated = true;
									}
								}
							}
							else if ((ultraToolbarsManager1.Tools["Create New Referred By for Patient"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked)
							{
								confirmResult = MessageBox.Show(
								 "The displayed information will be used to create a new referral\nand add the referral for the patient in the Family File.\n\nContinue?",
								 "Questionnaires",
								 MessageBoxButtons.YesNo,
								 MessageBoxIcon.Question);

								if (confirmResult == DialogResult.Yes)
								{
									// Creates a simple referral record named after this response's
									// value and links it as a doctor/other referral.
									int referralId = ReferralFuncs.LaunchCreatSimpleReferralRec(resp.Value);

									ReferralFuncs.LaunchCreateReferralActs(m_selectedPatient.PatientId,
									 (byte)EReferralType.ReferralDoctorOther,
									 referralId,
									 LegacyFuncs.ConvertToRallatoDate(m_selectedResponseSet.ResponseSet.ResponseDate));

									patientUpdated = true;
								}
							}
						}
						break;

					case eQuestionTypes.PI_AllRespPartyQ:
					case eQuestionTypes.PI_BriefRespPartyQ:
					case eQuestionTypes.PI_NameRespPartyQ:
						// Both first and last name must be present before any family-file change.
						if (!HasFirstAndLastName())
						{
							MessageBox.Show(
							 "A name must be entered.",
							 "Questionnaires",
							 MessageBoxButtons.OK,
							 MessageBoxIcon.Warning);
							break;
						}
						else
						{

							if ((ultraToolbarsManager1.Tools["Change Family File for Displayed Family Member"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked)  //Change Family File if Family member,update that family member's patrec
							{
								// For 1 the spouse record is overwritten; for 2 the patient's own
								// record is used when they are head of house, otherwise the
								// guarantor's.
								if (m_SelectedResponsibleParty == 1)  // Spouse non-HOH
								{
									confirmResult = MessageBox.Show(
									 "The displayed information will be used to update the information for the patient's spouse in the Family File.  Continue?",
									 "Questionnaires",
									 MessageBoxButtons.YesNo,
									 MessageBoxIcon.Question);

									if (confirmResult == DialogResult.Yes)
									{
										patientUpdated = UpdatePatientInfo(m_selectedPatient.Spouse, currentQData[0], false);
									}
								}
								else if (m_SelectedResponsibleParty == 2) // HOH
								{
									if (m_selectedPatient.IsHeadOfHouse)
									{
										confirmResult = MessageBox.Show(
										 "The displayed information will be used to update the patient's information in the Family File.  Continue?",
										 "Questionnaires",
										 MessageBoxButtons.YesNo,
										 MessageBoxIcon.Question);

										if (confirmResult == DialogResult.Yes)
										{
											patientUpdated = UpdatePatientInfo(m_selectedPatient, currentQData[0], false);
										}
									}
									else
									{
										confirmResult = MessageBox.Show(
										 "The displayed information will be used to update the information for the patient's head-of-house in the Family File.  Continue?",
										 "Questionnaires",
										 MessageBoxButtons.YesNo,
										 MessageBoxIcon.Question);

										if (confirmResult == DialogResult.Yes)
										{
											patientUpdated = UpdatePatientInfo(m_selectedPatient.Guarantor, currentQData[0], false);
										}
									}
								}
								else
								{
									MessageBox.Show(
									 "One and only one of the first two checkboxes must be selected (the patient's spouse OR the person responsible for payment).",
									 "Questionnaires",
									 MessageBoxButtons.OK,
									 MessageBoxIcon.Warning);
									break;
								}
							}
							else if ((ultraToolbarsManager1.Tools["Add New Family Member to Patient's Family"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked)
							{
								// Adding a family member needs the spouse or responsible-party
								// box; the new person joins the patient's guarantor's family.
								if ((m_SelectedResponsibleParty == 1) || (m_SelectedResponsibleParty == 2))  // spouse or HOH
								{
									confirmResult = MessageBox.Show(
									 "The displayed information will be used to add a new family member for the patient's family in the Family File.  Continue?",
									 "Questionnaires",
									 MessageBoxButtons.YesNo,
									 MessageBoxIcon.Question);

									if (confirmResult == DialogResult.Yes)
									{
										ResponsiblePartyQuestion rpPatQ = (ResponsiblePartyQuestion)currentQData[0];

										Patient newPatient = new Patient();

										newPatient.LastName = rpPatQ.LastName;
										newPatient.FirstName = rpPatQ.FirstName;

										// Only the first character of the middle name is kept, or
										// an empty string when none was given.
										if ((rpPatQ.MI != null) && (rpPatQ.MI.Length > 0))
										{
											newPatient.MiddleName = rpPatQ.MI.Substring(0, 1);
										}
										else
										{
											newPatient.MiddleName = "";
										}

										bool savedNewPat = Rallato.NewPatientSetup.NewPatient.CreateNewPatient(ref newPatient, DateTime.MinValue, ENewPatientType.FamMem, m_selectedPatient.GuarantorId);

										if (savedNewPat)
										{
											// A spouse gets the non-HOH spouse position before its
											// details are copied.
											if (m_SelectedResponsibleParty == 1)  // spouse, non-HOH
											{
												newPatient.FamPos = EFamilyPosition.Spouse_NonHOH;
											}

											// true copies every response, not just changed ones,
											// since the new record has no stored values.
											patientUpdated = UpdatePatientInfo(newPatient, currentQData[0], true);
										}
									}
								}
								else
								{
									MessageBox.Show(
									 "One and only one of the first two checkboxes must be selected (the patient's spouse OR the person responsible for payment).",
									 "Questionnaires",
									 MessageBoxButtons.OK,
									 MessageBoxIcon.Warning);
									break;
								}
							}
							else
							{
								MessageBox.Show(
								 "A Spouse/Resp Party Option must be selected.",
								 "Questionnaires",
								 MessageBoxButtons.OK,
								 MessageBoxIcon.Warning);
								break;
							}
						}
						break;

					case eQuestionTypes.PI_EmployerInfoQ:
						// Checked in order: name present, a checkbox chosen, an option chosen, and
						// the typed name still matching a picked employer.
						if (!HasEmployerName())
						{
							MessageBox.Show(
							 "An employer name must be entered.",
							 "Questionnaires",
							 MessageBoxButtons.OK,
							 MessageBoxIcon.Warning);
							break;
						}
						else if (NoEmployerCheckBoxChecked())
						{
							MessageBox.Show(
							 "One of the checkboxes must be selected\n(the patient or the person responsible for payment).",
							 "Questionnaires",
							 MessageBoxButtons.OK,
							 MessageBoxIcon.Warning);
							break;
						}
						else if (!EmployerOptionSelected())
						{
							MessageBox.Show(
							 "An Employer Option must be selected.",
							 "Questionnaires",
							 MessageBoxButtons.OK,
							 MessageBoxIcon.Warning);
							break;
						}
						else if (EmployerNameChanged())
						{
							MessageBox.Show(
							 "Please use the Employer Options button to select a valid Employer.",
							 "Questionnaires",
							 MessageBoxButtons.OK,
							 MessageBoxIcon.Warning);
							break;
						}
						else
						{
							// The wait cursor is restored once all three employer branches have
							// run.
							cursor = System.Windows.Forms.Cursor.Current;
							System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

							// The displayed fields overwrite the picked employer, which is then
							// assigned to the patient (options 1 and 3) or to the head of house
							// (option 2).
							if ((ultraToolbarsManager1.Tools["Use Selected Employer"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked)
							{
								if (EmployerPatientCheckboxChecked())
								{
									confirmResult = MessageBox.Show(
									 "The selected Employer will be the employer for\nthe patient in the Family File.\n\nIf any changes have been made to the displayed\ninformation, it will be used to update the information\nfor the selected employer and will affect all patients\nto which this employer is assigned.\n\nContinue?",
									 "Questionnaires",
									 MessageBoxButtons.YesNo,
									 MessageBoxIcon.Question);

									if (confirmResult == DialogResult.Yes)
									{
										UpdateEmployer(m_employer);
										m_selectedPatient.PatientEmployer = m_employer;
										patientUpdated = UpdatePatientObject(m_selectedPatient);
									}
								}
								else
								{
									confirmResult = MessageBox.Show(
									 "The selected Employer will be the employer for the\npatient's head-of-house in the Family File.\n\nIf any changes have been made to the displayed\ninformation, it will be used to update the information\nfor the selected employer and will affect all patients\nto which this employer is assigned.\n\nContinue?",
									 "Questionnaires",
									 MessageBoxButtons.YesNo,
									 MessageBoxIcon.Question);

									if (confirmResult == DialogResult.Yes)
									{
										UpdateEmployer(m_employer);
										Patient hoh = m_selectedPatient.Guarantor;
										hoh.PatientEmployer = m_employer;
										patientUpdated = UpdatePatientObject(hoh);
									}
								}
							}
							else if ((ultraToolbarsManager1.Tools["Create New Employer"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked)
							{
								if (EmployerPatientCheckboxChecked())
								{
									confirmResult = MessageBox.Show(
									 "The displayed information will be used to create a new\nemployer.  The new employer will be the employer for\nthe patient in the Family File.\n\nContinue?",
									 "Questionnaires",
									 MessageBoxButtons.YesNo,
									 MessageBoxIcon.Question);

									if (confirmResult == DialogResult.Yes)
									{
										Employer newEmp = new Employer();
										UpdateEmployer(newEmp);
										m_selectedPatient.PatientEmployer = newEmp;
										patientUpdated = UpdatePatientObject(m_selectedPatient);
									}
								}
								else
								{
									confirmResult = MessageBox.Show(
									 "The displayed information will be used to create a new\nemployer.  The new employer will be the employer for\nthe patients head-of-house in the Family File.\n\nContinue?",
									 "Questionnaires",
									 MessageBoxButtons.YesNo,
									 MessageBoxIcon.Question);

									if (confirmResult == DialogResult.Yes)
									{
										Employer newEmp = new Employer();
										UpdateEmployer(newEmp);
										Patient hoh = m_selectedPatient.Guarantor;
										hoh.PatientEmployer = newEmp;
										patientUpdated = UpdatePatientObject(hoh);
									}
								}
							}

							// A separate if rather than else-if: it edits the employer already on
							// the record, which every patient sharing it will see.
							if ((ultraToolbarsManager1.Tools["Change Family File Employer"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked)
							{
								if (EmployerPatientCheckboxChecked())
								{
									confirmResult = MessageBox.Show(
									 "The displayed information will be used to update the\ninformation for the patient's employer in the Family File.\n\nThese changes will affect all patients to which this\nemployer is assigned.\n\nContinue?",
									 "Questionnaires",
									 MessageBoxButtons.YesNo,
									 MessageBoxIcon.Question);

									if (confirmResult == DialogResult.Yes)
									{
										UpdateEmployer(m_selectedPatient.PatientEmployer);
										patientUpdated = UpdatePatientObject(m_selectedPatient);
									}
								}
								else
								{
									confirmResult = MessageBox.Show(
									 "The displayed information will be used to update\nthe information for the employer of the patient's\nhead-of-house in the Family File.\n\nThese changes will affect all patients to which this employer is assigned.\n\nContinue?",
									 "Questionnaires",
									 MessageBoxButtons.YesNo,
									 MessageBoxIcon.Question);

									if (confirmResult == DialogResult.Yes)
									{
										Patient hoh = m_selectedPatient.Guarantor;
										UpdateEmployer(hoh.PatientEmployer);
										patientUpdated = UpdatePatientObject(hoh);
									}
								}
							}
							System.Windows.Forms.Cursor.Current = cursor;
						}
						break;

					case eQuestionTypes.PI_BillPrimInsQ:
					case eQuestionTypes.PI_MedPrimInsQ:
					case eQuestionTypes.PI_BillSecInsQ:
					case eQuestionTypes.PI_MedSecInsQ:
						// Subscriber and current carrier for the slot this question describes.
						InsuranceCarrier currentInsCarrier = null;
						Patient currentInsPatRec = null;

						if (m_selectedQuestionType == eQuestionTypes.PI_BillPrimInsQ)
						{
							currentInsPatRec = m_selectedPatient.PrimaryDentalInsuranceSubscriber;
							currentInsCarrier = m_selectedPatient.PrimaryDentalInsurance;
						}
						else if (m_selectedQuestionType == eQuestionTypes.PI_BillSecInsQ)
						{
							currentInsPatRec = m_selectedPatient.SecondaryDentalInsuranceSubscriber;
							currentInsCarrier = m_selectedPatient.SecondaryDentalInsurance;
						}
						else if (m_selectedQuestionType == eQuestionTypes.PI_MedPrimInsQ)
						{
							currentInsPatRec = m_selectedPatient.PrimaryMedicalInsuranceSubscriber;
							currentInsCarrier = m_selectedPatient.PrimaryMedicalInsurance;
						}
						else if (m_selectedQuestionType == eQuestionTypes.PI_MedSecInsQ)
						{
							currentInsPatRec = m_selectedPatient.SecondaryMedicalInsuranceSubscriber;
							currentInsCarrier = m_selectedPatient.SecondaryMedicalInsurance;
						}

						// A subscriber name is required only when subscriber info will be changed.
						if (((ultraToolbarsManager1.Tools["Change Family File Subscriber Info"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked) && (!HasInsuredName()))
						{
							MessageBox.Show(
							 "A name for the insured subscriber must be entered.",
							 "Questionnaires",
							 MessageBoxButtons.OK,
							 MessageBoxIcon.Warning);
							break;
						}
						else
						{
							// Employer checks apply only when an employer option is checked.
							if (EmployerOptionSelected())
							{
								if (!HasEmployerName())
								{
									MessageBox.Show(
									 "An insured subscriber�s employer name must be entered.",
									 "Questionnaires",
									 MessageBoxButtons.OK,
									 MessageBoxIcon.Warning);
									break;
								}
								else if (EmployerNameChanged())
								{
									MessageBox.Show(
									 "Please use the Insurance Options button to select a valid Employer.",
									 "Questionnaires",
									 MessageBoxButtons.OK,
									 MessageBoxIcon.Warning);
									break;
								}
							}

							if (InsuranceOptionSelected())
							{
								if (!HasInsurancePlanName())
								{
									MessageBox.Show(
									 "An insurance plan name must be entered.",
									 "Questionnaires",
									 MessageBoxButtons.OK,
									 MessageBoxIcon.Warning);
									break;
								}
								else if ((ultraToolbarsManager1.Tools["Use Selected Insurance Plan"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked)
								{
									// Use Selected Insurance Plan is only enabled after a plan is
									// picked, so m_insurance is set here; the typed plan name must
									// still match it.
									if (InsurancePlanNameDifferent(m_insurance.CompanyName))
									{
										MessageBox.Show(
										 "Please use the Insurance Options button to select a valid Insurance Plan.",
										 "Questionnaires",
										 MessageBoxButtons.OK,
										 MessageBoxIcon.Warning);
										break;
									}
								}
							}

							if (NoOptionSelected())
							{
								MessageBox.Show(
								 "At least one Insurance Option must be selected.",
								 "Questionnaires",
								 MessageBoxButtons.OK,
								 MessageBoxIcon.Warning);
								break;
							}
							else
							{
								// Defaults to adding a new plan unless the change form returns
								// another choice.
								EInsurancePlanChangeAdd insurancePlanChangeAdd = EInsurancePlanChangeAdd.AddAsNewPlan;

								confirmResult = MessageBox.Show(
								 GetInsuranceMessageString(),
								 "Questionnaires",
								 MessageBoxButtons.YesNo,
								 MessageBoxIcon.Question);

								if (confirmResult == DialogResult.Yes)
								{
									cursor = System.Windows.Forms.Cursor.Current;
									System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

									if ((ultraToolbarsManager1.Tools["Change Family File Insurance Plan"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked)
									{
										// When plan fields were edited, the user chooses between
										// adding a new plan and changing the shared one; No or
										// Cancel stops the whole update.
										if (InsurancePlanIsModified())
										{
											InsurancePlanChangeForm insurancePlanChangeForm = new InsurancePlanChangeForm(InsurancePlanNameModified());
											insurancePlanChangeForm.ShowDialog();

											if ((insurancePlanChangeForm.DialogResult == DialogResult.No) || (insurancePlanChangeForm.DialogResult == DialogResult.Cancel))
											{
												break;
											}
											else
											{
												insurancePlanChangeAdd = insurancePlanChangeForm.InsurancePlanChangeAdd;
											}
										}
									}

									System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

									// Subscriber changes run as a chain: address, save,
									// name/DOB/SSN, then ID and relationship on the selected
									// patient, each step only after the previous one succeeded.
									if ((ultraToolbarsManager1.Tools["Change Family File Subscriber Info"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked)
									{
										if (!UpdateAddress(currentInsPatRec, currentQData[0]))
										{
											break;
										}

										patientUpdated = UpdatePatientObject(currentInsPatRec);

										if (patientUpdated)
										{
											patientUpdated = UpdateInsurancePatRec(currentInsPatRec);
										}

										if (patientUpdated)
										{
											patientUpdated = UpdateIDandRelationship(m_selectedPatient, currentQData[0].QuestionType);
										}
									}

									// The subscriber's employer is handled like the employer row,
									// but on the subscriber record.
									if ((ultraToolbarsManager1.Tools["Use Selected Employer"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked)
									{
										UpdateEmployer(m_employer);
										currentInsPatRec.PatientEmployer = m_employer;
										patientUpdated = UpdatePatientObject(currentInsPatRec);
									}
									else if ((ultraToolbarsManager1.Tools["Create New Employer"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked)
									{
										Employer newEmp = new Employer();
										UpdateEmployer(newEmp);
										currentInsPatRec.PatientEmployer = newEmp;
										patientUpdated = UpdatePatientObject(currentInsPatRec);
									}
									else if ((ultraToolbarsManager1.Tools["Change Family File Employer"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked)
									{
										UpdateEmployer(currentInsPatRec.PatientEmployer);
										patientUpdated = UpdatePatientObject(currentInsPatRec);
									}

									// Use Selected assigns the picked carrier to the slot. Change
									// Family File either saves the current carrier as a new record
									// with copied coverage, or edits it in place for everyone who
									// uses it.
									if ((ultraToolbarsManager1.Tools["Use Selected Insurance Plan"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked)
									{
										patientUpdated = UpdateInsuranceCarrier(m_insurance, m_selectedQuestionType);
									}
									// select the insurance plan and change it from the patient's coverage
									else if ((ultraToolbarsManager1.Tools["Change Family File Insurance Plan"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked)
									{
										if (insurancePlanChangeAdd == EInsurancePlanChangeAdd.AddAsNewPlan)
										{
											CreateNewInsuranceRecord(currentInsCarrier, m_selectedQuestionType);
											patientUpdated = true;
										}
										else
										{
											UpdateInsurancePlan(currentInsCarrier);
											patientUpdated = true;
										}
									}
								}

								System.Windows.Forms.Cursor.Current = cursor;
							}
						}
						break;

					case eQuestionTypes.PI_BriefBillPrimInsQ:
					case eQuestionTypes.PI_BriefMedPrimInsQ:
					case eQuestionTypes.PI_BriefBillSecInsQ:
					case eQuestionTypes.PI_BriefMedSecInsQ:
						// Brief insurance rows only offer assigning a picked plan.
						if (NoOptionSelected())
						{
							MessageBox.Show(
							 "At least one Insurance Option must be selected.",
							 "Questionnaires",
							 MessageBoxButtons.OK,
							 MessageBoxIcon.Warning);
							break;
						}
						else if (((ultraToolbarsManager1.Tools["Use Selected Insurance Plan"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked) &&
						 (InsurancePlanNameDifferent(m_insurance.CompanyName)))
						{
							MessageBox.Show(
							 "Please use the Insurance Options button to select a valid Insurance Plan.",
							 "Questionnaires",
							 MessageBoxButtons.OK,
							 MessageBoxIcon.Warning);
							break;
						}
						else
						{
							confirmResult = MessageBox.Show(
							 "The selected insurance plan that is displayed will be used\nfor the patient's insured subscriber in the Family File.\n\nContinue?",
							 "Questionnaires",
							 MessageBoxButtons.YesNo,
							 MessageBoxIcon.Question);

							if (confirmResult != DialogResult.No)
							{
								cursor = System.Windows.Forms.Cursor.Current;
								System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

								// For brief types UpdateInsuranceCarrier only assigns the carrier;
								// it does not copy plan fields.
								patientUpdated = UpdateInsuranceCarrier(m_insurance, m_selectedQuestionType);
							}
						}
						break;
				}

				// Rebuilds the list so rows that now match turn blue.
				if (patientUpdated)
				{
					RefreshListView();

					MessageBox.Show(
					 "The patient's information has been updated.",
					 "Questionnaires",
					 MessageBoxButtons.OK,
					 MessageBoxIcon.Asterisk);
				}

				m_TurnOffMessageBoxLogic = false;
			}
			catch (Exception ex)
			{
				Console.WriteLine("Error saving value to Patient record. Error: " + ex.Message);
				MessageBox.Show(
				 "The patient's information could not be updated. Error: " + ex.Message,
				 "Questionnaires",
				 MessageBoxButtons.OK,
				 MessageBoxIcon.Warning);
			}
			finally
			{
				m_TurnOffMessageBoxLogic = false;
			}
		}

		/// <summary>
		/// Saves the Mark Responses as Updated check to the response set, writing only when it
		/// differs from the stored flag.
		/// </summary>
		private void UpdatePatientInfoSyncFlag()
		{
			// set the form check state to the flag and only update if check state changed...
			if (MarkResponsesAsUpdatedCheckEditor.Checked != m_selectedResponseSet.ResponseSet.PatientInfoHasUpdated)
			{
				m_selectedResponseSet.ResponseSet.PatientInfoHasUpdated = MarkResponsesAsUpdatedCheckEditor.Checked;
				m_selectedResponseSet.ResponseSet.Update();
			}
		}

		/// <summary>
		/// Saves a patient; Updated or Insert count as success, and any other result shows the
		/// busy-record warning and returns false.
		/// </summary>
		bool UpdatePatientObject(Patient pat)
		{
			DBOpResult result = pat.DbUpdate();
			if (!((result.Result == EDBResult.Updated) || (result.Result == EDBResult.Insert)))
			{
				MessageBox.Show(
				 "Cannot update the patient's Family File information.  This is probably because the patient's information is being updated at another workstation.  Check this workstation and the other workstations and then try again.",
				 "Questionnaires",
				 MessageBoxButtons.OK,
				 MessageBoxIcon.Warning);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Copies answers onto a patient and saves them, in this order: address (which may prompt
		/// and can abort), audit snapshot, field copy, save. On success it writes the audit entry
		/// and refreshes the patient's appointments.
		/// </summary>
		private bool UpdatePatientInfo(Patient patient, IQuestionData question, bool saveAsNewRecord)
		{
			this.Cursor = Cursors.WaitCursor;
			bool result = true;

			if (!UpdateAddress(patient, question))
			{
				return false;
			}

			// Captures the audited fields before they change.
			PatientAuditInfo oldPatInfo = new PatientAuditInfo(
			 patient.LastName,
			 patient.FirstName,
			 patient.MiddleName,
			 patient.SSN,
			 patient.PrimaryProvider.ProviderId,
			 patient.ChartNumber);

			UpdatePatient(patient, question, saveAsNewRecord);

			DBOpResult dbReturn = patient.DbUpdate();
			if ((dbReturn.Result != EDBResult.Updated) && (dbReturn.Result != EDBResult.Insert))
			{
				// A concurrency conflict gets the busy-record warning; other failures are checked
				// for a duplicate SSN.
				if (dbReturn.Result == EDBResult.SqlObSoleteConcurrencyConflict)
				{
					MessageBox.Show(
					 "Cannot update the patient's Family File information.  This is probably because the patient's information is being updated at another workstation.  Check this workstation and the other workstations and then try again.",
					 "Questionnaires",
					 MessageBoxButtons.OK,
					 MessageBoxIcon.Warning);
				}
				else
				{
					CheckForDuplicatePatRecInfo(patient.SSN);
				}
				result = false;
			}
			else
			{
				PatientAuditInfo newPatInfo = new PatientAuditInfo(
				 patient.LastName,
				 patient.FirstName,
				 patient.MiddleName,
				 patient.SSN,
				 patient.PrimaryProvider.ProviderId,
				 patient.ChartNumber);

				Audit.WritePatientChange(oldPatInfo, newPatInfo);

				// Appointment records carry their own copy of the name and phone, so they are
				// updated after the patient.
				UpdateApptRecInfo(patient);
			}

			this.Cursor = Cursors.Default;

			return result;
		}

		/// <summary>
		/// Warns only when another record already has this SSN; the wording says SIN when the
		/// current region is Canada.
		/// </summary>
		private void CheckForDuplicatePatRecInfo(string patSSN)
		{
			EntityCollection selRecs = SelectPatientRecord.LoadBySSN(patSSN);
			if (selRecs.Count > 0)
			{
				if (RegionInfo.CurrentRegion.ThreeLetterISORegionName == "CAN")
					MessageBox.Show(
					 "The patient's information could not be updated because another patient has the same SIN.",
					 "Questionnaires",
					 MessageBoxButtons.OK,
					 MessageBoxIcon.Warning);
				else
					MessageBox.Show(
					 "The patient's information could not be updated because another patient has the same SS#.",
					 "Questionnaires",
					 MessageBoxButtons.OK,
					 MessageBoxIcon.Warning);
			}

			return;
		}

		/// <summary>
		/// Copies phone and address answers onto the patient's address. Nothing is written unless
		/// one of those answers is Changed. Returns false only when the user cancels the
		/// shared-address prompt, which makes the callers abort.
		/// </summary>
		private bool UpdateAddress(Patient patient, IQuestionData question)
		{
			bool hasAddress = false;
			bool hasPhone = false;
			bool phoneCompleteAndValid = false;
			bool addressChanged = false;

			Cursor cursor = this.Cursor;

			this.Cursor = Cursors.WaitCursor;

			ePatientResponseTypes q;
			foreach (ResponseData resp in question.Responses)
			{
				try
				{
					q = (ePatientResponseTypes)resp.ResponseType;
					ePatientResponseTypes ss = q;

					switch (ss)
					{
						case ePatientResponseTypes.Phone:
							// Tracks whether a phone or any address line was entered, whether the
							// phone is a valid number, and whether any of these changed.
							if (resp.Value.Length > 0)
							{
								hasPhone = true;
								phoneCompleteAndValid = validPhone(resp.Value);
							}
							if (resp.Changed)
							{
								addressChanged = true;
							}
							break;

						case ePatientResponseTypes.Street:
						case ePatientResponseTypes.Street2:
						case ePatientResponseTypes.City:
						case ePatientResponseTypes.State:
						case ePatientResponseTypes.Zip:
							if (resp.Value.Length > 0)
							{
								hasAddress = true;
							}
							if (resp.Changed)
							{
								addressChanged = true;
							}
							break;
					}
				}
				catch (Exception ex)
				{
				}
			}

			//// there is a patient address or partial info entered,
			//// so 'toss' the old one and add the new one
			if (addressChanged)
			{
				if (hasPhone || hasAddress)
				{
					// A phone that fails validPhone with no address lines is skipped without
					// error; for example, "555-1234" (7 digits) alone writes nothing.
					if (hasPhone && !phoneCompleteAndValid && !hasAddress)
					{
						return true;
					}

					bool matchingAddressExists = false;

					Patient[] molars = patient.FamilyMembers;
					if (molars != null)
						foreach (Patient pPat in molars)
						{
							// Looks for another family member who shares this address, since
							// editing it may affect them.
							if ((pPat.PatientId != patient.PatientId) && patient.Address.Equals(pPat.Address))
							{
								matchingAddressExists = true;
								break;
							}
						}

					if (matchingAddressExists)
					{
						this.Cursor = Cursors.Default;

						AddressChanged ac = new AddressChanged();
						DialogResult res = ac.ShowDialog();

						if (res == DialogResult.Cancel)
						{
							return false;
						}

						this.Cursor = Cursors.WaitCursor;

						if (ac.AddAsNewAddress)
						{
							// A fresh Address leaves the shared one untouched for the rest of the
							// family.
							patient.Address = new Address();
						}
					}

					// A new or invalid address gets every field copied; an existing one only gets
					// the changed fields.
					bool createNew = !patient.Address.IsValid;

					foreach (ResponseData resp in question.Responses)
					{
						if (createNew || resp.Changed)
						{
							try
							{
								q = (ePatientResponseTypes)resp.ResponseType;
								ePatientResponseTypes ss = q;

								switch (ss)
								{
									case ePatientResponseTypes.Phone:
										patient.Address.Phone = resp.Value;
										break;
									case ePatientResponseTypes.Street:
										patient.Address.Street = resp.Value;
										break;
									case ePatientResponseTypes.Street2:
										patient.Address.Street2 = resp.Value;
										break;
									case ePatientResponseTypes.City:
										patient.Address.City = resp.Value;
										break;
									case ePatientResponseTypes.State:
										patient.Address.State = resp.Value;
										break;
									case ePatientResponseTypes.Zip:
										// A non-empty zip is stored only if FormatZip returns
										// something, otherwise the old zip stays; an empty answer
										// clears the zip.
										if (resp.Value.Length > 0)
										{
											string fixedZip = QuestionnaireData.FormatZip(resp.Value);
											if (fixedZip.Length > 0)
											{
												patient.Address.Zip = fixedZip;
											}
										}
										else
										{
											patient.Address.Zip = "";
										}
										break;
								}
							}
							catch (Exception ex)
							{
							}
						}
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Copies each changed response, or every response for a new patient, onto the matching
		/// patient field. A response that fails to convert is logged and skipped, so the other
		/// fields still copy.
		/// </summary>
		public void UpdatePatient(Patient patient, IQuestionData question, bool newPatient)
		{
			// There is an exception being thrown where the response.value has a null value so we
			// get an error in parsing the value into a string. It's OK because if there is no value
			// for the response, we really don't need to update it, so, yeah, we just throw away
			// the exception because everything is OK. U-G-L-Y!
			ePatientResponseTypes q;
			foreach (ResponseData resp in question.Responses)
			{
				try
				{
					if (resp.Changed || newPatient)
					{
						q = (ePatientResponseTypes)resp.ResponseType;
						ePatientResponseTypes ss = q;

						switch (ss)
						{
							case ePatientResponseTypes.LastName:
								patient.LastName = resp.Value;
								break;
							case ePatientResponseTypes.FirstName:
								patient.FirstName = resp.Value;
								break;
							case ePatientResponseTypes.MI:
								// The middle name keeps only its first character.
								patient.MiddleName = resp.Value.Length > 0 ? resp.Value.Substring(0, 1) : "";
								break;
							case ePatientResponseTypes.PreferredName:
								patient.PreferredName = resp.Value;
								break;
							case ePatientResponseTypes.Title:
								patient.Title = resp.Value;
								break;
							case ePatientResponseTypes.Gender:
								// Gender is parsed by enum name, while family position is parsed
								// from its numeric text.
								patient.Gender = (EPatientGender)Enum.Parse(typeof(EPatientGender), resp.Value);
								break;
							case ePatientResponseTypes.FamPos:
								patient.FamPos = (EFamilyPosition)Int16.Parse(resp.Value);
								break;
							case ePatientResponseTypes.DOB:
								// DOB and the Date response go through the region-aware date
								// parser.
								patient.BirthDay = FormatPelneroDateString(resp.Value);
								break;
							case ePatientResponseTypes.Driver_License:
								patient.DriversLicense = resp.Value;
								break;
							case ePatientResponseTypes.SS:
								patient.SSN = resp.Value;
								break;
							case ePatientResponseTypes.Date:
								patient.LastVisit = FormatPelneroDateString(resp.Value);
								break;
							case ePatientResponseTypes.Email:
								patient.Email_Address = resp.Value;
								break;
							case ePatientResponseTypes.WorkPhone:
								patient.WorkPhone = resp.Value;
								break;
							case ePatientResponseTypes.WorkExt:
								patient.WorkExt = resp.Value;
								break;
							case ePatientResponseTypes.BestTime:
								patient.BestTime = resp.Value;
								break;
							case ePatientResponseTypes.Fax:
								patient.Fax = resp.Value;
								break;
							case ePatientResponseTypes.Cell:
								patient.MobilePhone = resp.Value;
								break;
							case ePatientResponseTypes.Other:
								patient.OtherPhone = resp.Value;
								break;
							default:
								break;
						}
					}
				}
				catch (Exception ex)
				{
					Console.WriteLine("Error saving value to Patient record. Error: " + ex.Message);
				}
			}
		}

		/// <summary>
		/// Tries a normal culture parse first, then the exact form "ddMMyyyy" in Canada or
		/// "MMddyyyy" elsewhere; DateTime.MinValue comes back when both fail. Example: "03152020"
		/// outside Canada gives 15 March 2020 through the exact format.
		/// </summary>
		private DateTime FormatPelneroDateString(string dateToFormat)
		{
			if (RegionInfo.CurrentRegion.ThreeLetterISORegionName == "CAN")
			{
				DateTime dateVal = DateTime.MinValue;
				string[] formats = new string[] { "ddMMyyyy" };

				if (!DateTime.TryParse(dateToFormat, out dateVal))
				{
					DateTime.TryParseExact(dateToFormat, formats, CultureInfo.CurrentCulture, DateTimeStyles.None, out dateVal);
				}
				return dateVal;
			}
			else
			{
				DateTime dateVal = DateTime.MinValue;
				string[] formats = new string[] { "MMddyyyy" };

				if (!DateTime.TryParse(dateToFormat, out dateVal))
				{
					DateTime.TryParseExact(dateToFormat, formats, CultureInfo.CurrentCulture, DateTimeStyles.None, out dateVal);
				}
				return dateVal;
			}
		}

		/// <summary>
		/// Validates the name in the live edit of a responsible-party question.
		/// </summary>
		private bool HasFirstAndLastName()
		{
			responseFlashControl.ProcessXml();
			QuestionnaireData currentQData = new QuestionnaireData(responseFlashControl.GetResponseXml());

			return (currentQData[0] as ResponsiblePartyQuestion).HasValidNameData();
		}

		/// <summary>
		/// Adds the picked plan to the live edit, keeping typed changes, and reloads it without
		/// resetting the snapshot.
		/// </summary>
		private void PopulateInsurance()
		{
			responseFlashControl.ProcessXml();
			QuestionnaireData updatedQData = new QuestionnaireData(responseFlashControl.GetResponseXml());

			if (updatedQData[0] != null)
			{
				(updatedQData[0] as InsuranceQuestion).AddInsurancePlan(m_insurance);
				LoadResponseXml(updatedQData[0].GetXmlString(), false);
			}
		}

		/// <summary>
		/// Plan-name check on the live edit of an insurance question.
		/// </summary>
		private bool HasInsurancePlanName()
		{
			responseFlashControl.ProcessXml();
			QuestionnaireData currentQData = new QuestionnaireData(responseFlashControl.GetResponseXml());

			return (currentQData[0] as InsuranceQuestion).HasValidInsurancePlanName();
		}

		/// <summary>
		/// Subscriber-name check on the live edit of an insurance question.
		/// </summary>
		private bool HasInsuredName()
		{
			responseFlashControl.ProcessXml();
			QuestionnaireData currentQData = new QuestionnaireData(responseFlashControl.GetResponseXml());

			return (currentQData[0] as InsuranceQuestion).HasValidNameData();
		}

		/// <summary>
		/// Meaningful only after an employer is picked: true when the typed name no longer matches
		/// it, ignoring case. With no valid pick it returns false.
		/// </summary>
		private bool EmployerNameChanged()
		{
			if ((m_employer != null) && (m_employer.IsValid))
			{
				string empName = GetEmployerName();
				if ((empName != null) && empName.Equals(m_employer.Name, StringComparison.CurrentCultureIgnoreCase))
				{
					return false;
				}
				else
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// True whenever GetEmployerName is non-null; for types other than employer and full
		/// insurance it is always null.
		/// </summary>
		private bool HasEmployerName()
		{
			return (GetEmployerName() != null);
		}

		/// <summary>
		/// Reads the employer name from the live edit, using the question class that matches the
		/// selected type.
		/// </summary>
		private string GetEmployerName()
		{
			string empName = null;

			if (m_selectedQuestionType == eQuestionTypes.PI_EmployerInfoQ)
			{
				responseFlashControl.ProcessXml();
				QuestionnaireData currentQData = new QuestionnaireData(responseFlashControl.GetResponseXml());

				empName = (currentQData[0] as EmployerQuestion).GetEmployerName();
			}
			else if ((m_selectedQuestionType == eQuestionTypes.PI_BillPrimInsQ) ||
			 (m_selectedQuestionType == eQuestionTypes.PI_BillSecInsQ) ||
			 (m_selectedQuestionType == eQuestionTypes.PI_MedPrimInsQ) ||
			 (m_selectedQuestionType == eQuestionTypes.PI_MedSecInsQ))
			{
				responseFlashControl.ProcessXml();
				QuestionnaireData currentQData = new QuestionnaireData(responseFlashControl.GetResponseXml());

				empName = (currentQData[0] as InsuranceQuestion).GetEmployerName();
			}

			return empName;
		}

		/// <summary>
		/// Employer rows clone the original answer, dropping typed edits, and add the employer with
		/// no checkbox option. Insurance rows add it to the live edit so the other typed fields
		/// survive.
		/// </summary>
		private void PopulateEmployer()
		{
			if (m_selectedQuestionType == eQuestionTypes.PI_EmployerInfoQ)
			{
				EmployerQuestion origPIData = (EmployerQuestion)m_responseQuestions[m_selectedQuestionTypeIndex];
				EmployerQuestion newPIData = (EmployerQuestion)origPIData.Clone();

				newPIData.AddEmployer(m_employer, null);

				LoadResponseXml(newPIData.GetXmlString(), false);
			}
			else if ((m_selectedQuestionType == eQuestionTypes.PI_BillPrimInsQ) ||
			 (m_selectedQuestionType == eQuestionTypes.PI_BillSecInsQ) ||
			 (m_selectedQuestionType == eQuestionTypes.PI_MedPrimInsQ) ||
			 (m_selectedQuestionType == eQuestionTypes.PI_MedSecInsQ))
			{
				responseFlashControl.ProcessXml();
				QuestionnaireData updatedQData = new QuestionnaireData(responseFlashControl.GetResponseXml());

				if (updatedQData[0] != null)
				{
					(updatedQData[0] as InsuranceQuestion).AddEmployer(m_employer);
					LoadResponseXml(updatedQData[0].GetXmlString(), false);
				}
			}
		}

		/// <summary>
		/// Keeps the old carrier id, saves the carrier as a new record, assigns it and its
		/// displayed fields to the patient's slot, then copies the coverage table rows that
		/// belonged to the old id.
		/// </summary>
		private void CreateNewInsuranceRecord(InsuranceCarrier insCarrier, eQuestionTypes type)
		{
			int originatingInsID = insCarrier.CarrierId;
			insCarrier.DbAddAsNew();
			UpdateInsuranceCarrier(insCarrier, type);
			CopyCoverageTableRecords(insCarrier, originatingInsID);
		}

		/// <summary>
		/// Coverage rows are loaded by the old table id before the carrier's table id is pointed at
		/// its own CarrierId; each row is then re-saved under that id.
		/// </summary>
		private void CopyCoverageTableRecords(InsuranceCarrier insCarrier, int originalInsID)
		{
			EntityCollection rangeForwardOnly = Rallato.PORep.Misc.Guestimate.InsTab2Record.LoadInsTab2ByInsTabId(null, originalInsID);

			insCarrier.InsuranceTableId = insCarrier.CarrierId;
			insCarrier.DbUpdate();

			foreach (Rallato.PORep.Misc.Guestimate.InsTab2Record insRec2 in rangeForwardOnly)
			{
				insRec2.InsTabId = insCarrier.InsuranceTableId;
				insRec2.Save();
			}
		}

		private bool PatientIsHOH()
		{
			if (m_selectedPatient.IsHeadOfHouse)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Options 1 and 3 mean the patient's own employer; option 2 means the head of house.
		/// </summary>
		private bool EmployerPatientCheckboxChecked()
		{
			if ((m_SelectedEmployerOption == 1) || (m_SelectedEmployerOption == 3))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// 0 means no employer checkbox is checked.
		/// </summary>
		private bool NoEmployerCheckBoxChecked()
		{
			if (m_SelectedEmployerOption == 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// True when any of the three employer actions is checked.
		/// </summary>
		private bool EmployerOptionSelected()
		{
			if ((ultraToolbarsManager1.Tools["Use Selected Employer"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked ||
			 (ultraToolbarsManager1.Tools["Create New Employer"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked ||
			 (ultraToolbarsManager1.Tools["Change Family File Employer"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// True when either insurance plan action is checked.
		/// </summary>
		private bool InsuranceOptionSelected()
		{
			if ((ultraToolbarsManager1.Tools["Use Selected Insurance Plan"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked ||
			 (ultraToolbarsManager1.Tools["Change Family File Insurance Plan"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// True when none of the six insurance-screen actions is checked; the full and brief
		/// insurance branches both require at least one.
		/// </summary>
		private bool NoOptionSelected()
		{
			if (!(ultraToolbarsManager1.Tools["Change Family File Subscriber Info"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked &&
			 !(ultraToolbarsManager1.Tools["Use Selected Employer"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked &&
			 !(ultraToolbarsManager1.Tools["Create New Employer"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked &&
			 !(ultraToolbarsManager1.Tools["Change Family File Employer"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked &&
			 !(ultraToolbarsManager1.Tools["Use Selected Insurance Plan"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked &&
			 !(ultraToolbarsManager1.Tools["Change Family File Insurance Plan"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Puts the carrier into the slot for the type, full or brief. For full types it also
		/// overwrites the carrier's plan fields from the display, then saves the patient.
		/// </summary>
		private bool UpdateInsuranceCarrier(InsuranceCarrier insCarrier, eQuestionTypes type)
		{
			if ((type == eQuestionTypes.PI_BillPrimInsQ) ||
			 (type == eQuestionTypes.PI_BriefBillPrimInsQ))
			{
				m_selectedPatient.PrimaryDentalInsurance = insCarrier;
			}
			else if ((type == eQuestionTypes.PI_BillSecInsQ) ||
			 (type == eQuestionTypes.PI_BriefBillSecInsQ))
			{
				m_selectedPatient.SecondaryDentalInsurance = insCarrier;
			}
			else if ((type == eQuestionTypes.PI_MedPrimInsQ) ||
			 (type == eQuestionTypes.PI_BriefMedPrimInsQ))
			{
				m_selectedPatient.PrimaryMedicalInsurance = insCarrier;
			}
			else if ((type == eQuestionTypes.PI_MedSecInsQ) ||
			 (type == eQuestionTypes.PI_BriefMedSecInsQ))
			{
				m_selectedPatient.SecondaryMedicalInsurance = insCarrier;
			}

			if ((type == eQuestionTypes.PI_BillPrimInsQ) ||
			 (type == eQuestionTypes.PI_BillSecInsQ) ||
			 (type == eQuestionTypes.PI_MedPrimInsQ) ||
			 (type == eQuestionTypes.PI_MedSecInsQ))
			{
				UpdateInsurancePlan(insCarrier);
			}

			return UpdatePatientObject(m_selectedPatient);
		}

		/// <summary>
		/// Copies the displayed employer fields onto the given employer; it only sets properties
		/// and saves nothing itself, leaving that to the patient save that follows.
		/// </summary>
		private void UpdateEmployer(Employer employer)
		{
			responseFlashControl.ProcessXml();
			QuestionnaireData currentQData = new QuestionnaireData(responseFlashControl.GetResponseXml());

			// Mark changes for all questions that are different than on the file for the patient
			currentQData.MarkChanges(m_patientResponseSet.CurrentQData);

			eEmployerResponseTypes q;
			foreach (ResponseData resp in currentQData[0].Responses)
			{
				try
				{
					q = (eEmployerResponseTypes)resp.ResponseType;
					eEmployerResponseTypes ss = q;

					switch (ss)
					{
						case eEmployerResponseTypes.Name:
							employer.Name = resp.Value;
							break;
						case eEmployerResponseTypes.Street1:
							employer.Street = resp.Value;
							break;
						case eEmployerResponseTypes.Street2:
							employer.Street2 = resp.Value;
							break;
						case eEmployerResponseTypes.City:
							employer.City = resp.Value;
							break;
						case eEmployerResponseTypes.State:
							employer.State = resp.Value;
							break;
						case eEmployerResponseTypes.Phone:
							employer.Phone = resp.Value;
							break;
						case eEmployerResponseTypes.Zip:
							// Same zip rule as addresses: empty clears it, and an unformattable
							// value keeps the old one.
							if (resp.Value.Length > 0)
							{
								string fixedZip = QuestionnaireData.FormatZip(resp.Value);
								if (fixedZip.Length > 0)
								{
									employer.Zip = fixedZip;
								}
							}
							else
							{
								employer.Zip = "";
							}
							break;
					}
				}
				catch (Exception ex)
				{
				}
			}
		}

		/// <summary>
		/// Copies name, middle initial, DOB and SSN onto the subscriber whether or not they
		/// changed, then saves. An empty DOB gives DateTime.MinValue, and an unparsable one is
		/// skipped.
		/// </summary>
		private bool UpdateInsurancePatRec(Patient patient)
		{
			responseFlashControl.ProcessXml();
			QuestionnaireData currentQData = new QuestionnaireData(responseFlashControl.GetResponseXml());

			currentQData.MarkChanges(m_patientResponseSet.CurrentQData);

			ePatientResponseTypes q;
			foreach (ResponseData resp in currentQData[0].Responses)
			{
				try
				{
					q = (ePatientResponseTypes)resp.ResponseType;
					ePatientResponseTypes ss = q;

					switch (ss)
					{
						case ePatientResponseTypes.LastName:
							patient.LastName = resp.Value;
							break;
						case ePatientResponseTypes.FirstName:
							patient.FirstName = resp.Value;
							break;
						case ePatientResponseTypes.MI:
							patient.MiddleName = resp.Value.Length > 0 ? resp.Value.Substring(0, 1) : "";
							break;
						case ePatientResponseTypes.DOB:
							patient.BirthDay = resp.Value.Length > 0 ? DateTime.Parse(resp.Value) : DateTime.MinValue;
							break;
						case ePatientResponseTypes.SS:
							patient.SSN = resp.Value;
							break;
					}
				}
				catch (Exception ex)
				{
				}
			}
			return UpdatePatientObject(patient);
		}

		/// <summary>
		/// Writes the insurance ID and relationship into the slot for the question type, full or
		/// brief, then saves; a relationship that is not a number is skipped.
		/// </summary>
		private bool UpdateIDandRelationship(Patient patient, eQuestionTypes questionType)
		{
			responseFlashControl.ProcessXml();
			QuestionnaireData currentQData = new QuestionnaireData(responseFlashControl.GetResponseXml());

			currentQData.MarkChanges(m_patientResponseSet.CurrentQData);

			eInsuranceResponseTypes q;
			foreach (ResponseData resp in currentQData[0].Responses)
			{
				try
				{
					q = (eInsuranceResponseTypes)resp.ResponseType;
					eInsuranceResponseTypes ss = q;

					switch (ss)
					{
						case eInsuranceResponseTypes.ID:
							if ((questionType == eQuestionTypes.PI_BillPrimInsQ) || (questionType == eQuestionTypes.PI_BriefBillPrimInsQ))
							{
								patient.PrimaryDentalInsuranceIDNum = resp.Value;
							}
							else if ((questionType == eQuestionTypes.PI_BillSecInsQ) || (questionType == eQuestionTypes.PI_BriefBillSecInsQ))
							{
								patient.SecondaryDentalInsuranceIDNum = resp.Value;
							}
							else if ((questionType == eQuestionTypes.PI_MedPrimInsQ) || (questionType == eQuestionTypes.PI_BriefMedPrimInsQ))
							{
								patient.PrimaryMedicalInsuranceIDNum = resp.Value;
							}
							else if ((questionType == eQuestionTypes.PI_MedSecInsQ) || (questionType == eQuestionTypes.PI_BriefMedSecInsQ))
							{
								patient.SecondaryMedicalInsuranceIDNum = resp.Value;
							}
							break;
						case eInsuranceResponseTypes.Relationship:
							if ((questionType == eQuestionTypes.PI_BillPrimInsQ) || (questionType == eQuestionTypes.PI_BriefBillPrimInsQ))
							{
								patient.PriInsRelationship = Int16.Parse(resp.Value);
							}
							else if ((questionType == eQuestionTypes.PI_BillSecInsQ) || (questionType == eQuestionTypes.PI_BriefBillSecInsQ))
							{
								patient.SecInsRelationship = Int16.Parse(resp.Value);
							}
							else if ((questionType == eQuestionTypes.PI_MedPrimInsQ) || (questionType == eQuestionTypes.PI_BriefMedPrimInsQ))
							{
								patient.PriMedInsRelationship = Int16.Parse(resp.Value);
							}
							else if ((questionType == eQuestionTypes.PI_MedSecInsQ) || (questionType == eQuestionTypes.PI_BriefMedSecInsQ))
							{
								patient.SecMedInsRelationship = Int16.Parse(resp.Value);
							}
							break;
					}
				}
				catch (Exception ex)
				{
				}
			}
			return UpdatePatientObject(patient);
		}

		/// <summary>
		/// Copies the displayed plan fields onto the carrier and saves it, which changes the plan
		/// for every patient who uses it.
		/// </summary>
		private void UpdateInsurancePlan(InsuranceCarrier insCarrier)
		{
			responseFlashControl.ProcessXml();
			QuestionnaireData currentQData = new QuestionnaireData(responseFlashControl.GetResponseXml());

			currentQData.MarkChanges(m_patientResponseSet.CurrentQData);

			eInsuranceResponseTypes q;
			foreach (ResponseData resp in currentQData[0].Responses)
			{
				try
				{
					q = (eInsuranceResponseTypes)resp.ResponseType;
					eInsuranceResponseTypes ss = q;

					switch (ss)
					{
						case eInsuranceResponseTypes.PlanName:
							insCarrier.CompanyName = resp.Value;
							break;
						case eInsuranceResponseTypes.Group:
							insCarrier.GroupNum = resp.Value;
							break;
						case eInsuranceResponseTypes.Street:
							insCarrier.CompanyStreet = resp.Value;
							break;
						case eInsuranceResponseTypes.Street2:
							insCarrier.CompanyStreet2 = resp.Value;
							break;
						case eInsuranceResponseTypes.City:
							insCarrier.CompanyCity = resp.Value;
							break;
						case eInsuranceResponseTypes.State:
							insCarrier.CompanyState = resp.Value;
							break;
						case eInsuranceResponseTypes.Zip:
							if (resp.Value.Length > 0)
							{
								string fixedZip = QuestionnaireData.FormatZip(resp.Value);
								if (fixedZip.Length > 0)
								{
									insCarrier.CompanyZip = fixedZip;
								}
							}
							else
							{
								insCarrier.CompanyZip = "";
							}
							break;
					}
				}
				catch (Exception ex)
				{
				}
			}
			insCarrier.DbUpdate();
		}

		/// <summary>
		/// Finds the response of type code 89 and compares it with the given name, ignoring case;
		/// returns true when there is no such response.
		/// </summary>
		private bool InsurancePlanNameDifferent(string originalName)
		{
			responseFlashControl.ProcessXml();
			QuestionnaireData currentQData = new QuestionnaireData(responseFlashControl.GetResponseXml());

			foreach (ResponseData resp in currentQData[0].Responses)
			{
				if (resp.ResponseType == 89)
				{
					return !originalName.Equals(resp.Value, StringComparison.CurrentCultureIgnoreCase);
				}
			}

			return true;
		}

		/// <summary>
		/// Returns the Changed mark of the type-89 response against the family record, which
		/// InsurancePlanChangeForm receives.
		/// </summary>
		private bool InsurancePlanNameModified()
		{
			responseFlashControl.ProcessXml();
			QuestionnaireData currentQData = new QuestionnaireData(responseFlashControl.GetResponseXml());

			currentQData.MarkChanges(m_patientResponseSet.CurrentQData);
			foreach (ResponseData resp in currentQData[0].Responses)
			{
				if (resp.ResponseType == 89)
				{
					return resp.Changed;
				}
			}

			return false;
		}

		/// <summary>
		/// True when any plan field (name, group, street lines, city, state, zip) differs from the
		/// family record.
		/// </summary>
		private bool InsurancePlanIsModified()
		{
			bool result = false;

			responseFlashControl.ProcessXml();
			QuestionnaireData currentQData = new QuestionnaireData(responseFlashControl.GetResponseXml());

			currentQData.MarkChanges(m_patientResponseSet.CurrentQData);

			eInsuranceResponseTypes q;
			foreach (ResponseData resp in currentQData[0].Responses)
			{
				try
				{
					q = (eInsuranceResponseTypes)resp.ResponseType;
					eInsuranceResponseTypes ss = q;

					switch (ss)
					{
						case eInsuranceResponseTypes.PlanName:
						case eInsuranceResponseTypes.Group:
						case eInsuranceResponseTypes.Street:
						case eInsuranceResponseTypes.Street2:
						case eInsuranceResponseTypes.City:
						case eInsuranceResponseTypes.State:
						case eInsuranceResponseTypes.Zip:
							if (resp.Changed)
							{
								result = true;
							}
							break;
					}
				}
				catch (Exception ex)
				{
				}
			}
			return result;
		}

		private bool InsuredAddressIsModified()
		{
			bool result = false;
			bool hasAddress = false;

			responseFlashControl.ProcessXml();
			QuestionnaireData currentQData = new QuestionnaireData(responseFlashControl.GetResponseXml());

			currentQData.MarkChanges(m_patientResponseSet.CurrentQData);

			ePatientResponseTypes q;
			foreach (ResponseData resp in currentQData[0].Responses)
			{
				try
				{
					q = (ePatientResponseTypes)resp.ResponseType;
					ePatientResponseTypes ss = q;

					switch (ss)
					{
						case ePatientResponseTypes.Street:
						case ePatientResponseTypes.Street2:
						case ePatientResponseTypes.City:
						case ePatientResponseTypes.State:
						case ePatientResponseTypes.Zip:
							if (resp.Changed)
							{
								result = true;
							}
							if (resp.Value.Length > 0)
							{
								hasAddress = true;
							}
							break;
					}
				}
				catch (Exception ex)
				{
				}
			}

			if (result)
			{
				return hasAddress;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Checks whether the patient has coverage in the slot the selected type refers to; other
		/// types give false.
		/// </summary>
		private bool HasInsurance()
		{
			bool result = false;

			switch (m_selectedQuestionType)
			{
				case eQuestionTypes.PI_BillPrimInsQ:
				case eQuestionTypes.PI_BriefBillPrimInsQ:
					if (m_selectedPatient.HasPrimaryDentalIns)
					{
						result = true;
					}
					break;
				case eQuestionTypes.PI_BillSecInsQ:
				case eQuestionTypes.PI_BriefBillSecInsQ:
					if (m_selectedPatient.HasSecondaryDentalIns)
					{
						result = true;
					}
					break;
				case eQuestionTypes.PI_MedPrimInsQ:
				case eQuestionTypes.PI_BriefMedPrimInsQ:
					if (m_selectedPatient.HasPrimaryMedicalInsurance)
					{
						result = true;
					}
					break;
				case eQuestionTypes.PI_MedSecInsQ:
				case eQuestionTypes.PI_BriefMedSecInsQ:
					if (m_selectedPatient.HasSecondaryMedicalInsurance)
					{
						result = true;
					}
					break;
			}

			return result;
		}

		private bool ReferralIsModified()
		{
			responseFlashControl.ProcessXml();
			QuestionnaireData currentQData = new QuestionnaireData(responseFlashControl.GetResponseXml());

			currentQData.MarkChanges(m_patientResponseSet.CurrentQData);

			string refName = (currentQData[0] as ReferralQuestion).GetReferral();

			ReferralQuestion origQ = (ReferralQuestion)m_responseQuestions[m_selectedQuestionTypeIndex];

			if (origQ.GetReferral() != refName)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// True when the live referral answer has a non-empty name.
		/// </summary>
		private bool ReferralEntryExists()
		{
			responseFlashControl.ProcessXml();
			QuestionnaireData currentQData = new QuestionnaireData(responseFlashControl.GetResponseXml());

			currentQData.MarkChanges(m_patientResponseSet.CurrentQData);

			string refName = (currentQData[0] as ReferralQuestion).GetReferral();

			if (refName.Length > 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Builds the confirmation text from the checked options. For example, Create New Employer
		/// with Use Selected Insurance Plan gives the intro, the new-employer sentence, a blank
		/// line, the plan sentence and "Continue?".
		/// </summary>
		string GetInsuranceMessageString()
		{
			string message = "The displayed information will be used to update the information for\nthe patient's insured subscriber in the Family File.\n\n";

			if ((ultraToolbarsManager1.Tools["Use Selected Employer"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked)
			{
				message += "The selected employer will be the employer for the patient's insured\nsubscriber in the Family File.\n\nIf any changes have been made to the displayed information, it will be\nused to update the information for the selected employer and will affect\nall patients to which this employer is assigned." + "\n";
			}
			else if ((ultraToolbarsManager1.Tools["Create New Employer"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked)
			{
				message += "A new employer will be created.  The new employer will be the employer\nfor the patient's insured subscriber in the Family File.\n";
			}
			else if ((ultraToolbarsManager1.Tools["Change Family File Employer"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked)
			{
				message += "The employer information for the patient's insured subscriber will be\nupdated in the Family File.\n\n";
				message += "These changes will affect all patients to which this employer is assigned.\n";
			}

			message += "\n";

			if ((ultraToolbarsManager1.Tools["Use Selected Insurance Plan"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked)
			{
				message += "The selected insurance plan will be the insurance plan for the patient's\ninsured subscriber in the Family File.\n\nIf any changes have been made to the displayed information, it will be used\nto update the information for the selected insurance plan and will affect all\npatients to which this employer is assigned.";
			}
			else if ((ultraToolbarsManager1.Tools["Change Family File Insurance Plan"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked)
			{
				message += "The insurance plan information for the patient's insured subscriber will\nbe updated in the Family File.\n\n";
				message += "You will be given additional options to add a new insurance plan or to\nchange the insurance plan for all patients to which this insurance plan\nis assigned.\n";
			}

			message += "\nContinue?";

			return message;
		}

		/// <summary>
		/// Runs just before the menu opens. It disables each Use Selected item that is not checked,
		/// so it can only be checked through a pick, offers subscriber changes only when coverage
		/// exists, and offers a new referral only when a name was typed.
		/// </summary>
		private void OptionsButton_DroppingDown(object sender, CancelEventArgs e)
		{
			switch (m_optionsDropDownType)
			{
				case eOptionsDropdownButtonTypes.Employer:
					if (!(ultraToolbarsManager1.Tools["Use Selected Employer"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked)
					{
						ultraToolbarsManager1.Tools["Use Selected Employer"].SharedProps.Enabled = false;
					}
					break;
				case eOptionsDropdownButtonTypes.Insurance:
					if (!(ultraToolbarsManager1.Tools["Use Selected Employer"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked)
					{
						ultraToolbarsManager1.Tools["Use Selected Employer"].SharedProps.Enabled = false;
					}
					if (!(ultraToolbarsManager1.Tools["Use Selected Insurance Plan"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked)
					{
						ultraToolbarsManager1.Tools["Use Selected Insurance Plan"].SharedProps.Enabled = false;
					}

					if (HasInsurance())
					{
						ultraToolbarsManager1.Tools["Change Family File Subscriber Info"].SharedProps.Enabled = true;
					}
					else
					{
						ultraToolbarsManager1.Tools["Change Family File Subscriber Info"].SharedProps.Enabled = false;
					}
					break;
				case eOptionsDropdownButtonTypes.InsuranceBrief:
					if (!(ultraToolbarsManager1.Tools["Use Selected Insurance Plan"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked)
					{
						ultraToolbarsManager1.Tools["Use Selected Insurance Plan"].SharedProps.Enabled = false;
					}
					break;
				case eOptionsDropdownButtonTypes.Referral:
					if (ReferralEntryExists())
					{
						ultraToolbarsManager1.Tools["Create New Referred By for Patient"].SharedProps.Enabled = true;
					}
					else
					{
						ultraToolbarsManager1.Tools["Create New Referred By for Patient"].SharedProps.Enabled = false;
					}
					break;
			}
		}

		private void UpdatePatientInfoForm_Load(object sender, EventArgs e)
		{
			// Customization is applied first, then the first row is selected, which triggers
			// SelectionChanged and loads both controls.
			Customization.Apply(this, ECustomizationType.DesignTime);

			OptionsButton.DrawFilter = new DropdownButtonDrawFilter();
			if (ultraListView1.Items.Count > 0)
			{
				ultraListView1.SelectedItems.Add(ultraListView1.Items[0]);
			}
		}

		/// <summary>
		/// Reloads from the family record, asking first when the current row has unsaved edits.
		/// </summary>
		private void RefreshButton_Click(object sender, EventArgs e)
		{
			Cursor cur = System.Windows.Forms.Cursor.Current;
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

			if (IsDifferences())
			{
				if (DialogResult.Yes == MessageBox.Show("Changes to the information have not been used to update the\nFamily File information.  If you continue, the changes will be lost.\n\nContinue?",
				 "Questionnaires",
				 MessageBoxButtons.YesNo,
				 MessageBoxIcon.Question))
				{
					RefreshListView();
				}
			}
			else
			{
				RefreshListView();
			}

			System.Windows.Forms.Cursor.Current = cur;
		}

		private void UpdatePatientInfoForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Saves form position and state for the next open.
			Customization.Save(this, ECustomizationType.DesignTime);

		}

		/// <summary>
		/// Opens the family-file program for this patient; for example, id 1234 passes "/ID1234".
		/// </summary>
		private void PatientInfoButton_Click(object sender, EventArgs e)
		{
			string arg = "/ID" + m_selectedPatient.PatientId.ToString();
			RallatoLauncherFuncs.LaunchPelneroApp("FamFile.exe", arg);
		}

		#endregion

		#region ICustomizable Members

		/// <summary>
		/// Retrieve the saved customization settings for
		/// the current customizable object. All controls get a
		/// chance to save customization settings.
		/// </summary>
		/// <param name="CustInfo"></param>
		/// <returns>An object that can be retrieved upon deserialization of the Resources file.</returns>
		public object GetSaveSetting(CustomizationInfo CustInfo)
		{
			// Saves position and state under the keys FSP and FSP_STATE, which
			// ApplyResourceSetting reads back.
			CustomizerCollection customizer = new CustomizerCollection();

			try
			{
				customizer.AddFormPosAndSize("FSP", this);
				customizer.AddFormState("FSP_STATE", this);
			}
			catch
			{
				MessageBox.Show(
				 "One or more controls was not able to save customization setting.",
				 "Saving Customization Settings");
			}

			return customizer;
		}

		/// <summary>
		/// Gets a value uniquely representing this form.
		/// </summary>
		public string LookupKey
		{
			// Key under which this form's customization is stored.
			get { return "QuestionnairePatientInfo"; }
		}

		/// <summary>
		/// Determines if saving is needed. If not, customization backup is skipped.
		/// </summary>
		/// <param name="CustInfo"></param>
		/// <returns>True to skip saving, False otherwise</returns>
		public bool SkipSave(CustomizationInfo CustInfo)
		{
			return false;   // always save
		}

		/// <summary>
		/// Retrieves saved customization settings from database.
		/// Once individual control retrieves their settings,
		/// they apply them to themselves.
		/// </summary>
		/// <param name="CustInfo"></param>
		/// <param name="savedSettings">Saved settings sent from database.</param>
		public void ApplyResourceSetting(CustomizationInfo CustInfo, object savedSettings)
		{
			// Restores what GetSaveSetting stored under the same keys.
			CustomizerCollection customizer = (CustomizerCollection)savedSettings;
			customizer.ApplyFormPosAndSize("FSP", this);
			customizer.ApplyFormState("FSP_STATE", this);
		}

		#endregion

		/// <summary>
		/// Asks before closing over unsaved edits; answering No keeps the form open. On every path
		/// that closes, the Mark Responses as Updated check is saved.
		/// </summary>
		private void UpdatePatientInfoForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (IsDifferences())
			{
				DialogResult result = MessageBox.Show(
				 "Changes to the information have not been used to update the\nFamily File information.  If you continue, the changes will be lost.\n\nContinue?",
				 "Questionnaires",
				 MessageBoxButtons.YesNo,
				 MessageBoxIcon.Question);

				if (result == DialogResult.Yes)
				{
					UpdatePatientInfoSyncFlag();
					e.Cancel = false;
				}
				else
				{
					e.Cancel = true;
				}
			}
			else
			{
				UpdatePatientInfoSyncFlag();
			}
		}

		/// <summary>
		/// The Australian region accepts any phone; elsewhere the number must contain exactly 10
		/// digits. For example, "(555) 123-4567" passes and "+1 555 123 4567" (11 digits) fails.
		/// </summary>
		public bool validPhone(string originalPhone)
		{
			if (RegionInfo.CurrentRegion.ThreeLetterISORegionName == "AUS")
				return true;

			StringBuilder phonestr = new StringBuilder(originalPhone.Length);
			foreach (char c in originalPhone)
			{
				if (char.IsDigit(c))
				{
					phonestr.Append(c);
				}
			}

			if (phonestr.Length == 10)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		private void ShowDifferencesBtn_Click(object sender, EventArgs e)
		{
			ShowDifferences();
		}

		/// <summary>
		/// Marks the live edit against the family record again and reloads it so the differing
		/// fields are highlighted.
		/// </summary>
		private void ShowDifferences()
		{
			responseFlashControl.ProcessXml();

			QuestionnaireData currentQData = new QuestionnaireData(responseFlashControl.GetResponseXml());

			currentQData.MarkChanges(m_patientResponseSet.CurrentQData);

			responseFlashControl.LoadXml(currentQData[0].GetXmlString(true));
		}

		/// <summary>
		/// Pushes the patient's name and home phone into each of their appointment records and
		/// saves them one by one.
		/// </summary>
		private void UpdateApptRecInfo(Patient patient)
		{
			EntityCollection appointments = ApptRecord.GetAppointmentsForPatient(patient.PatientId);

			foreach (ApptRecord appt in appointments)
			{
				appt.PatientName = patient.Name_LFM;
				appt.Phone = patient.HomePhone;

				appt.Update();
			}
		}

		private string ReplaceEscapeChars(string original)
		{
			string aString = Regex.Replace(original, "\n", "\r\n");
			return aString;
		}

		/// <summary>
		/// Native helper that appends ANSI text to a patient's note; the patient id is passed as
		/// the note id.
		/// </summary>
		[DllImport("RallatoUtils.dll", SetLastError = false,
		 CallingConvention = CallingConvention.StdCall,
		 CharSet = CharSet.Ansi)]
		static extern long DTXUTIL_LB_AppendToPatientNote(
		 IntPtr hWnd,          /* [in] parent window */
		 int lNoteID,          /* [in] ID of note (patientID) */
		 [MarshalAs(UnmanagedType.LPStr)]
	 string szAppendToEnd  /* [in] \0-terminated string to append */
		);

		/// <summary>
		/// Native helper that appends ANSI text to the account note of the given guarantor.
		/// </summary>
		[DllImport("RallatoUtils.dll", SetLastError = false,
		 CallingConvention = CallingConvention.StdCall,
		 CharSet = CharSet.Ansi)]
		static extern int DTXUTIL_AppendToGuarAccountNote(
		 IntPtr hWnd,          /* [in] parent window */
		 int lGuarPatId,       /* [in] ID of patient to update */
		 [MarshalAs(UnmanagedType.LPStr)]
	   string szAppendToEnd  /* [in] \0-terminated string to append */
		);
	}
}
