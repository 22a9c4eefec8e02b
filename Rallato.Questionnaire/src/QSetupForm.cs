/*
 * Lists questionnaire form records in a grid and sends each button and context-menu action through
 * a shared QuestionnaireManager. The static Launch checks read rights and a named mutex, then
 * shows the dialog modally. ListQuestionnaires loads either every record or only active ones into
 * ec and recounts m_QCount and m_QActiveCount, and these counts guard the new, edit and inactivate
 * actions. Each action first points QManager at the grid's selected record. After a sub-dialog
 * returns OK, the list is reloaded and SetActiveQRow reselects the affected form. The static
 * CreateNewQuestionnaireFromXML builds and saves a complete form from parsed XML without using the
 * dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Rallato.Controls;

namespace Rallato.Questionnaire
{
	/// <summary>
	/// Dialog for setting up questionnaire forms.
	/// </summary>
	public class QSetupForm : System.Windows.Forms.Form, Rallato.Customizer.ICustomizable
	{
		private Infragistics.Win.Misc.UltraButton ViewPrintFormButton;
		private Infragistics.Win.Misc.UltraButton NewFormButton;
		private Infragistics.Win.Misc.UltraButton EditFormButton;
		private Infragistics.Win.Misc.UltraButton InactiveFormButton;
		private Infragistics.Win.Misc.UltraButton CategorySetupButton;
		private Infragistics.Win.Misc.UltraButton ViewPrintSetupButton;
		private Infragistics.Win.Misc.UltraButton CloseButton;
		private string m_userId;
		/// <summary>
		/// Records bound to the grid. ListQuestionnaires replaces this collection each time;
		/// category setup also receives it, and the inactive-edit path scans it.
		/// </summary>
		private Persist.EntityCollection ec;
		/// <summary>
		/// Shared by every action. Each handler points it at the selected grid record first, so
		/// when nothing is selected it still refers to the last form used.
		/// </summary>
		private QuestionnaireManager QManager = new QuestionnaireManager();
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox checkBox1;
		/// <summary>
		/// Index of the grid row to make active again after a reload. Mouse down and SetActiveQRow
		/// set it, and it is clamped after a delete or deactivation shrinks the list.
		/// </summary>
		private int m_CurrentSelectedRow;
		/// <summary>
		/// Number of records from the last load. At zero, edit and inactivate do nothing and the
		/// new-form options dialog is told there is nothing to copy.
		/// </summary>
		private int m_QCount;
		/// <summary>
		/// Records from the last load whose ActiveString is "Y". Inactivation is refused below two,
		/// so at least one form stays active.
		/// </summary>
		private int m_QActiveCount;
		private Rallato.Controls.RallatoUltraGrid.RallatoUltraGrid DUGQuestionnairesGrid;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem viewPrintFormToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem newFormToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editFormToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem inactivateFormToolStripMenuItem;
        /// <summary>
        /// Cursor in use before a long operation, so it can be put back after the wait cursor.
        /// </summary>
        private System.Windows.Forms.Cursor m_SavedCursor;
        private Rallato.ElectronicConsent.Controls.ESignDeviceComboBox eSignDeviceComboBox1;
        private Label label2;
        private Infragistics.Win.Misc.UltraButton SetExpirationButton;
		private System.ComponentModel.IContainer components;

		public QSetupForm()
		{
            //
			// Required to make the Windows Form Designer support work
			//
			System.Windows.Forms.Application.EnableVisualStyles();
            InitializeComponent();
            // A row double-click runs exactly the Edit Form button path.
            DUGQuestionnairesGrid.RowDoubleClick += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(DUGQuestionnairesGrid_DoubleClickRow);
            // Tab moves focus out of the grid to the next control instead of stepping through
            // cells.
            DUGQuestionnairesGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;

		}
		
		/// <summary>
		/// Does nothing unless the user holds read rights for the combined permission flags. It
		/// also does nothing if another holder already owns the named mutex.
		/// </summary>
		public static void Launch(string userId)
		{


			// Only members or admins can go here
			if(Rallato.Shared.Legacy.Password.CheckRights(Rallato.Shared.Legacy.Password.EPermission.EFormsManager | Rallato.Shared.Legacy.Password.EPermission.ETabletManager, Rallato.Shared.Legacy.Password.EPermTypes.ePTRead))
			{

				// A named mutex is shared across processes, so a second launch waits up to 500 ms
				// and then returns without showing anything or telling the user.
				System.Threading.Mutex mutex = new 	System.Threading.Mutex(false, "RallatoQSetupMutex");				
				if(!mutex.WaitOne(500, false))
				{
					mutex.Close();
					return;
				}
				

				QSetupForm dlg = new QSetupForm();				
				try
				{
				dlg.m_userId = userId;
				dlg.ShowDialog();				
				dlg.Dispose();
				}
				finally
				{
				// Released only after the modal dialog has closed and been disposed, so the mutex
				// is held for the dialog's whole lifetime.
				mutex.ReleaseMutex();
				mutex.Close();
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The container owns the context menu created with it, so disposing the container also
			// frees that menu.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        /// <summary>
        /// Previews the selected form for printing. Nothing happens when no row is selected.
        /// </summary>
        private void ViewPrintFormButton_Click(object sender, System.EventArgs e)
        {
            if (DUGQuestionnairesGrid.SelectedItem != null)
            {
                QManager.SetQuestionnaireByObject((PORep.Questionaire.QFormRecord)DUGQuestionnairesGrid.SelectedItem);
             
                Rallato.Questionnaire.QManagerForms.PrintQuestionnaireDialog myDialog = new Rallato.Questionnaire.QManagerForms.PrintQuestionnaireDialog(QManager, false, false);

                myDialog.PrintReport(true); // Launches ReportManager Preview dialog
            }


        }

        private void DUGQuestionnairesGrid_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            EditFormButton_Click(sender, e);
        }

        private void CategorySetupButton_Click(object sender, System.EventArgs e)
        {
            // Category setup gets the records currently loaded. The result is a flag set, and only
            // the DataChanged bit is tested.
            CategorySetupForm.CategorySetupReturnValue returnValue = CategorySetupForm.ShowCategorySetupForm(ec);
            if ((returnValue & CategorySetupForm.CategorySetupReturnValue.DataChanged) > 0)
            {
                // Refresh only repaints the form; ec is not reloaded here.
                this.Refresh();
            }
        }

        private void CloseButton_Click(object sender, System.EventArgs e)
        {
            Close();
        }
		

		#region Interface Implementation
		public bool SkipSave(Rallato.Customizer.CustomizationInfo CustInfo)
		{
            // False means this dialog's settings are always saved on close.
            return false;
		}

		/// <summary>
		/// Apply the previously saved settings
		/// </summary>
		public void ApplyResourceSetting(Rallato.Customizer.CustomizationInfo CustInfo, object savedSettings)
		{
			// A null here means nothing has been saved yet, so the designer defaults stay in
			// place.
			Rallato.Customizer.CustomizerCollection cc = (Rallato.Customizer.CustomizerCollection)savedSettings;

			if(cc == null)
				return;

			// These keys must match those in GetSaveSetting so that position, size and the
			// include-inactive checkbox state round-trip between sessions.
			cc.ApplyFormPosAndSize("FSP", this);
			cc.ApplyControl("INCINACTF", this.checkBox1);
		}

		/// <summary>
		/// Returns a serializable object that contains the information to save
		/// </summary>
		public object GetSaveSetting(Rallato.Customizer.CustomizationInfo CustInfo)
		{
			Rallato.Customizer.CustomizerCollection cc = new Rallato.Customizer.CustomizerCollection();	
	
			cc.AddFormPosAndSize("FSP", this);
			cc.AddControl("INCINACTF", this.checkBox1);

			return cc;
		}

		public string LookupKey
		{
			get
			{
				// The customizer stores and finds this dialog's settings under this key.
				return "QuestionnaireSetup"; 
			}
		}
		#endregion

		private void QSetupDialog_Load(object sender, System.EventArgs e)
		{
            // Must run before ListQuestionnaires, because it restores checkbox1 and the checkbox
            // decides whether inactive records are loaded.
            Rallato.Customizer.Customization.Apply(this, Rallato.Customizer.ECustomizationType.User);
            //
            // Free row sizing keeps hidden rows from being made visible and resized on the GUI.
            //
            DUGQuestionnairesGrid.UltraGrid.DisplayLayout.Override.RowSizing
                    = Infragistics.Win.UltraWinGrid.RowSizing.Free;
			ListQuestionnaires();
            // The column is looked up by its key, but the sort call below passes the display text.
            // Each sort is applied only when its column is visible in the layout.
            Infragistics.Win.UltraWinGrid.UltraGridColumn col = DUGQuestionnairesGrid.GetColumnByKeyName("FormName");
			if (col.IsVisibleInLayout)
			{
				DUGQuestionnairesGrid.SortByColumns(new string[] {"Form Name"}, false);
			}
            col = DUGQuestionnairesGrid.GetColumnByKeyName("VersionDate");
			if (col.IsVisibleInLayout)
			{
				DUGQuestionnairesGrid.SortByColumns(new string[] {"Date"}, true);
			}
            // Selecting the first row gives the action buttons a record to work on right away.
            DUGQuestionnairesGrid.SelectFirstRow(); 
		}
		
		private void QSetupDialog_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
            // Runs on every kind of close, including the Close button and Escape through
            // CancelButton.
            Rallato.Customizer.Customization.Save(this, Rallato.Customizer.ECustomizationType.User);
		}
		
		/// <summary>
		/// Rebinds the grid to freshly loaded records and recomputes both counters. With the box
		/// ticked it loads every record and counts the "Y" ones; otherwise it loads only active
		/// forms, so both counts are equal. For example, 5 records with 3 active give 5 and 3 when
		/// ticked, and 3 and 3 when not.
		/// </summary>
		private void ListQuestionnaires()
		{
			// Select the Active Forms

			m_QActiveCount = 0;

			if(checkBox1.Checked)
			{
				ec = Rallato.PORep.Questionaire.QFormRecord.LoadAll();

				foreach(Rallato.PORep.Questionaire.QFormRecord qr in ec)
				{
					if(qr.ActiveString == "Y")
					{
						m_QActiveCount++;
					}
				}
			}
			else
			{
				ec = Rallato.PORep.Questionaire.QFormRecord.LoadActiveForms(null);
				
				m_QActiveCount = ec.Count;
			}
			
			m_QCount = ec.Count;

			DUGQuestionnairesGrid.DataSource = ec;

			// Metadata is taken from a blank record only on the first load, when none has been set
			// yet.
			if (DUGQuestionnairesGrid.ColumnMetaData == null)
			{
                Rallato.PORep.Questionaire.QFormRecord qr = new Rallato.PORep.Questionaire.QFormRecord();
				DUGQuestionnairesGrid.ColumnMetaData = qr.MetaData;
			}

		}

		/// <summary>
		/// Makes active the grid row whose record has the same FormUniqueID as QRecord. A null
		/// QRecord or no match falls back to row 0. The loop does not stop at the first match, so
		/// the last matching row wins.
		/// </summary>
		private void SetActiveQRow(Rallato.PORep.Questionaire.QFormRecord QRecord)
		{

			m_CurrentSelectedRow = 0;

			if(QRecord != null)
			{

				for (int i = 0; i < DUGQuestionnairesGrid.UltraGrid.Rows.Count; i++)
				{
					Rallato.PORep.Questionaire.QFormRecord qr = (Rallato.PORep.Questionaire.QFormRecord)DUGQuestionnairesGrid.UltraGrid.Rows[i].ListObject;
				
					if(QRecord.FormUniqueID == qr.FormUniqueID)
					{
						m_CurrentSelectedRow = i;
					}
				}
			}

			DUGQuestionnairesGrid.ActiveRow = DUGQuestionnairesGrid.UltraGrid.Rows[m_CurrentSelectedRow];
		}

		/// <summary>
		/// Either creates a blank active form and saves it right away, or copies the selected form
		/// under the next generated name, then opens the setup dialog on it. Cancel deletes the
		/// stored form; OK reloads the list and selects it.
		/// </summary>
		private void NewFormButton_Click(object sender, System.EventArgs e)
		{           
            //Make a new Questionnaire
            QuestionnaireManager newManager = new QuestionnaireManager();
			
			// Give the Options dialog the number of F's so it can deactivate the "Copy form" selection
			// if there are 0 forms to copy		

			NewQFormOptionsForm form = new NewQFormOptionsForm(m_QCount  > 0);

			DialogResult result = form.ShowDialog();

			if (result == DialogResult.OK)
			{
				m_SavedCursor = Cursor.Current;
				Cursor.Current = Cursors.WaitCursor;
			

				// Every return type other than New is handled as a copy.
				if(form.ReturnType == NewQFormTypes.New)
				{
					// Give this new Form our type of NEW
					newManager.CurrentQ.NewFormTypes = NewQFormTypes.New;
                    newManager.CurrentQ.ActiveFlag = true;
                    newManager.CurrentQ.VersionDate = DateTime.Now;
					// Saved before the setup dialog opens, which is why a Cancel result must
					// delete it again.
					newManager.SaveQuestionnaire();
				}
				else
				{     
                    // With no row selected, the copy source is whatever form QManager last pointed
                    // at.
                    if (DUGQuestionnairesGrid.SelectedItem != null)
                        QManager.SetQuestionnaireByObject((PORep.Questionaire.QFormRecord)DUGQuestionnairesGrid.SelectedItem);

					// The copy keeps the source category and gets its name from GetNextFileName.
					newManager = QuestionnaireManager.CopyQuestionnaire(QManager, QuestionnaireManager.GetNextFileName(QManager.CurrentQ.Name), QManager.CurrentQ.Category, NewQFormTypes.ShallowCopy);
				}

				DialogResult dr = QFormSetupDialog.ShowFormSetupDialog(newManager);

				if (dr == DialogResult.Cancel)
				{
					newManager.DeleteQuestionnaire();
				}
				else if(dr == DialogResult.OK)
				{
					ListQuestionnaires();
					
					SetActiveQRow(newManager.CurrentQ.QRecord);
				}

				Cursor.Current = m_SavedCursor;
			}
			form.Dispose();
		}

		/// <summary>
		/// Checks the name case-insensitively against every record, inactive ones included. On a
		/// clash it replaces the candidate with GetNextFileName of it and scans again. The loop
		/// ends only when GetNextFileName produces a name no record uses.
		/// </summary>
		private static string GenerateUniqueQuestionnaireName(string formName)
		{
			// Make sure that the suggested form name does not exist.  If it does, get a new one.

			Rallato.Persist.EntityCollection activeForms = PORep.Questionaire.QFormRecord.LoadAll();

			string suggestedFormName = formName;
			bool uniqueFormName = false;

			while (uniqueFormName == false)
			{
				uniqueFormName = true;

				foreach (Rallato.PORep.Questionaire.QFormRecord f in activeForms)
				{
					if (f.FormName.Equals(suggestedFormName, StringComparison.CurrentCultureIgnoreCase) == true)
					{
						uniqueFormName = false;
						break;
					}

				}

				if (uniqueFormName == false)
				{
					suggestedFormName = QuestionnaireManager.GetNextFileName(suggestedFormName);
				}
			}

			return suggestedFormName;
		}

		/// <summary>
		/// Returns the ID of the first category whose Description matches the text ignoring case.
		/// Null, empty or unmatched text gives 0.
		/// </summary>
		private static short MatchCategory(string category)
		{
			short categoryID = 0;

			if (category != null && category.Length > 0)
			{
				CategoryManager categoryManager = new CategoryManager();
				Category[] categories = categoryManager.GetCategories();

				foreach (Category c in categories)
				{
					if (c.Description.Equals(category, StringComparison.CurrentCultureIgnoreCase) == true)
					{
						categoryID = c.ID;
						break;
					}
				}
			}

			return categoryID;
		}

		/// <summary>
		/// Parses the XML, then saves a new form record with a unique name and matched category.
		/// Next it saves each parsed question and adds it to the form, and finally saves the form
		/// again. Any exception at any step returns false instead of propagating.
		/// </summary>
		public static bool CreateNewQuestionnaireFromXML(string xml, string category)
		{
			//Create the QuestionnaireData object
			QuestionnaireManager manager = null;
			try
			{
				QuestionnaireData questionnaireData = new QuestionnaireData(xml);

				//Create the QuestionnaireRecord

				Questionnaire questionnaire = new Questionnaire();
				questionnaire.Name = GenerateUniqueQuestionnaireName(questionnaireData.FormName);
				questionnaire.Category = MatchCategory(category);

				questionnaire.RespondentType = questionnaireData.RespondentType;
				// The record is saved before the manager is set from it, so the questions are
				// attached to a stored form.
				questionnaire.QRecord.Save();

				manager = new QuestionnaireManager();
				manager.SetQuestionnaireByObject(questionnaire.QRecord);

				// Loads existing question records only when the collection is null, so the Add
				// below has a list to append to.
				if(manager.CurrentQ.QuestionRecords == null)
					manager.CurrentQ.QuestionRecords = manager.GetFormQuestionRecords();

				//Create the question records...and save
				//Add the question record to the questionnaire collect and save the questionnaire record
                foreach (IQuestionData q in questionnaireData.Questions)
				{
					QuestionManager qm = q.MakeNewQuestion();

					// Each question is saved on its own before its record is added to the form's
					// collection.
					qm.SaveQuestion();

					manager.CurrentQ.QuestionRecords.Add(qm.FormQuestion.QuestionRecord); 
				}

				// This second save stores the form with its question list filled in.
				manager.SaveQuestionnaire();
			}
			catch(Exception)
			{
				// Removes the partly built form and the questions already added to it.
				try
				{
					if (manager != null)
					{
						if (manager.CurrentQ.QuestionRecords != null)
						{
							foreach (PORep.Questionaire.QQuestionRecord tmp_qr in manager.CurrentQ.QuestionRecords)
							{
								tmp_qr.Delete();
							}
						}
						manager.DeleteQuestionnaire();
					}
				}
				catch(Exception)
				{
				}
				return false;
			}

			return true;
		}

		/// <summary>
		/// Chooses a path from the form's state. An inactive form is copied as a new active edit
		/// after every active version with the same FormID is deactivated. An active form with
		/// responses is deactivated and revised under its own name. An active form without
		/// responses lets the user revise into a renamed copy or modify it in place.
		/// </summary>
		private void EditFormButton_Click(object sender, System.EventArgs e)
		{            

			// Guards the double-click path as well when the last load found no records.
			if (m_QCount <= 0)
				return;

			if (DUGQuestionnairesGrid.SelectedItem != null)
				QManager.SetQuestionnaireByObject((PORep.Questionaire.QFormRecord)DUGQuestionnairesGrid.SelectedItem);

			if (QManager.CurrentQ.ActiveFlag == false)
			{

				DialogResult mdr = MessageBox.Show("The selected questionnaire form is INACTIVE.\n\nIf this form is edited, any active version of the form will become\ninactive and the edited version of the form will become the new,\nactive version.\n\nContinue?", "Questionnaire Setup", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

				if (mdr == DialogResult.Yes)
				{
					// Save the cursor and set the wait cursor
					m_SavedCursor = Cursor.Current;
					Cursor.Current = Cursors.WaitCursor;

					int formVersion = 0;

					// Make all forms with this form ID inactive
					foreach(Rallato.PORep.Questionaire.QFormRecord qr in ec)
					{
						// An inactive row can be selected only while inactive forms are listed, so
						// ec holds every record here and every active version with this FormID is
						// found.
						if (qr.FormID == QManager.CurrentQ.FormID)
						{
							// Track the form version
							if (qr.FormVersion > formVersion)
							{
								formVersion = qr.FormVersion;
							}

							if (qr.ActiveString == "Y")
							{
								QuestionnaireManager qm = new QuestionnaireManager();
								qm.SetQuestionnaireByObject(qr);
								QuestionnaireManager.SetQuestionnaireToInactive(qm);
							}
						}
					}

					// Make a copy of this form and start edit process
					QuestionnaireManager EditManager = new QuestionnaireManager();

					// The edit copy gets the next generated name and type Edit, and the inactive
					// source is left as it is.
					EditManager = QuestionnaireManager.CopyQuestionnaire(QManager, 
								QuestionnaireManager.GetNextFileName(QManager.CurrentQ.Name), 
								QManager.CurrentQ.Category, NewQFormTypes.Edit);

					// Make copies of the Q's and point this Questionnaire to them.
					
					Cursor.Current = m_SavedCursor;

					DialogResult dr = QFormSetupDialog.ShowFormSetupDialog(EditManager);

					if(dr == DialogResult.OK)
					{
						ListQuestionnaires();
					
						SetActiveQRow(EditManager.CurrentQ.QRecord);
					}
				}		

			}
			else
			{
				// A form that has responses is never changed in place. It is deactivated and a
				// revised copy is edited instead.
				if (QManager.DoesQuestionnaireHaveResponses() == true)
				{
					DialogResult mdr = MessageBox.Show("If this form is edited, it will become inactive and \na new version of the form will be created.\nContinue?", "Questionnaire Setup", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

					if (mdr == DialogResult.Yes)
					{
						// Save the cursor and set the wait cursor
						m_SavedCursor = Cursor.Current;
						Cursor.Current = Cursors.WaitCursor;

						// Make this one Inactive
						QuestionnaireManager.SetQuestionnaireToInactive(QManager);

						// Make an edit copy and start the edit process

						QuestionnaireManager EditManager = new QuestionnaireManager();

						// This is the only copy path that keeps the original name rather than
						// generating the next one.
						EditManager = QuestionnaireManager.CopyQuestionnaire(QManager, QManager.CurrentQ.Name, QManager.CurrentQ.Category, NewQFormTypes.Revise);

						// Make copies of the Q's and point this Questionnaire to them.
					
						Cursor.Current = m_SavedCursor;

						DialogResult dr = QFormSetupDialog.ShowFormSetupDialog(EditManager);

						if(dr == DialogResult.OK)
						{
							ListQuestionnaires();
					
							SetActiveQRow(EditManager.CurrentQ.QRecord);
						}
					}
				}
				else
				{
					// Give this selected Questionnaire to the EditDialog and let
					// it decide what to do with it.

					EditQFormOptionsForm form = new EditQFormOptionsForm();

					DialogResult result = form.ShowDialog();

					if (result == DialogResult.OK)
					{
						// ReturnType 1 revises into a renamed copy. Any other value modifies the
						// selected form itself.
						if(form.ReturnType == 1)
						{
							// Save the cursor and set the wait cursor
							m_SavedCursor = Cursor.Current;
							Cursor.Current = Cursors.WaitCursor;

							// Make this one Inactive
							QuestionnaireManager.SetQuestionnaireToInactive(QManager);

							// Make an edit copy and start the edit process

							QuestionnaireManager EditManager = new QuestionnaireManager();
							EditManager = QuestionnaireManager.CopyQuestionnaire(QManager, QuestionnaireManager.GetNextFileName(QManager.CurrentQ.Name), QManager.CurrentQ.Category, NewQFormTypes.Revise);
					
							Cursor.Current = m_SavedCursor;

							DialogResult dr = QFormSetupDialog.ShowFormSetupDialog(EditManager);

							if(dr == DialogResult.OK)
							{
								ListQuestionnaires();
					
								SetActiveQRow(EditManager.CurrentQ.QRecord);
							}
						}
						else
						{
							// An in-place modify stamps a new VersionDate, and the shared QManager
							// itself goes to the setup dialog.
							QManager.CurrentQ.VersionDate = DateTime.Now;
							QManager.CurrentQ.NewFormTypes = NewQFormTypes.Modify;


						DialogResult dr = QFormSetupDialog.ShowFormSetupDialog(QManager);

						if(dr == DialogResult.OK)
						{
							ListQuestionnaires();
					
							SetActiveQRow(QManager.CurrentQ.QRecord);
						}
						}

					}
					form.Dispose();
				}
			}
		}

		/// <summary>
		/// Deletes every question record of QManager's current form, then the form itself. Callers
		/// must point QManager at the selected row first. It does nothing when the grid has no
		/// selection.
		/// </summary>
		private void DeleteSelectedQuestionnaireForm()
		{
			if (DUGQuestionnairesGrid.SelectedItem != null)
			{
				// We need to delete the Question Answer (QQuestionRecord) records for this
				// Questionnaire as well as the Questionnaire (QFormRecord) record.

				QManager.CurrentQ.QuestionRecords = QManager.GetFormQuestionRecords();

				if(QManager.CurrentQ.QuestionRecords != null && QManager.CurrentQ.QuestionRecords.Count > 0)
				{
					foreach(PORep.Questionaire.QQuestionRecord tmp_qr in QManager.CurrentQ.QuestionRecords)
					{
						tmp_qr.Delete();
					}
				}

				QManager.DeleteQuestionnaire();

			}
		}

		/// <summary>
		/// An inactive form can only be deleted, and only when it has no responses. An active form
		/// needs at least two active records loaded. With responses it can only be deactivated;
		/// without them the user chooses to delete it or deactivate it.
		/// </summary>
		private void InactiveFormButton_Click(object sender, System.EventArgs e)
		{

			if (m_QCount <= 0)
				return;

			if (DUGQuestionnairesGrid.SelectedItem != null)
				QManager.SetQuestionnaireByObject((PORep.Questionaire.QFormRecord)DUGQuestionnairesGrid.SelectedItem);

			if(QManager.CurrentQ.ActiveFlag == false)
			{
				if(QManager.DoesQuestionnaireHaveResponses() == true)
				{

					MessageBox.Show("The selected Questionnaire form is already inactive and cannot be deleted.",
						"Questionnaire Setup", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else
				{
					DialogResult idr = MessageBox.Show("The selected Questionnaire form is already inactive.\n\nClick \"Yes\" to DELETE the selected Questionnaire form.\n\nClick \"No\" to keep the inactive Questionnaire form.", 
						"Questionnaire Setup", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				
					if(idr == DialogResult.Yes)
					{
						DeleteSelectedQuestionnaireForm();
							
						ListQuestionnaires();

						// The list is shorter after a delete, so the index is clamped. For
						// example, deleting row 4 of 5 leaves 4 rows, and index 4 becomes 3.
						if (m_CurrentSelectedRow >= DUGQuestionnairesGrid.UltraGrid.Rows.Count)
						{
							m_CurrentSelectedRow = DUGQuestionnairesGrid.UltraGrid.Rows.Count - 1;
						}

						DUGQuestionnairesGrid.ActiveRow = DUGQuestionnairesGrid.UltraGrid.Rows[m_CurrentSelectedRow];
					}
				}
			}
			else
			{
				// We need to set the Active Flag to false for this record.
				// Move to Inactive list in the Listview

				if (m_QActiveCount < 2)
				{
					// The count comes from the last load, so a single active form is refused here
					// and stays active.
					MessageBox.Show("There must be at least one Questionnaire form that is Active.\nThe selected Questionnaire form cannot become Inactive\nunless another Active Questionnaire form is set up.",
									"Questionnaire Setup", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				if(QManager.DoesQuestionnaireHaveResponses() == true)
				{
					DialogResult idr = MessageBox.Show("Make the selected Questionnaire form inactive?",
						"Questionnaire Setup", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

					if(idr == DialogResult.Yes)
					{
						QuestionnaireManager.SetQuestionnaireToInactive(QManager);
							
						ListQuestionnaires();

						// With inactive forms hidden, the deactivated row leaves the list, so the
						// same clamp is needed.
						if (m_CurrentSelectedRow >= DUGQuestionnairesGrid.UltraGrid.Rows.Count)
						{
							m_CurrentSelectedRow = DUGQuestionnairesGrid.UltraGrid.Rows.Count - 1;
						}

						DUGQuestionnairesGrid.ActiveRow = DUGQuestionnairesGrid.UltraGrid.Rows[m_CurrentSelectedRow];
					}
				}
				else
				{
					InactiveQFormOptionsForm form = new InactiveQFormOptionsForm();
					
					DialogResult result = form.ShowDialog();

					if (result == DialogResult.OK)
					{
						// ReturnType 0 deletes; any other value deactivates.
						if(form.ReturnType == 0)
						{
							DeleteSelectedQuestionnaireForm();

						    ListQuestionnaires();

							if (m_CurrentSelectedRow >= DUGQuestionnairesGrid.UltraGrid.Rows.Count)
							{
								m_CurrentSelectedRow = DUGQuestionnairesGrid.UltraGrid.Rows.Count - 1;
							}

							DUGQuestionnairesGrid.ActiveRow = DUGQuestionnairesGrid.UltraGrid.Rows[m_CurrentSelectedRow];
						}
						else
						{
							// We need to set the Active Flag to false for this record.
							// Move to Inactive list in the Listview

                            QuestionnaireManager.SetQuestionnaireToInactive(QManager);

							ListQuestionnaires();

							if (m_CurrentSelectedRow >= DUGQuestionnairesGrid.UltraGrid.Rows.Count)
							{
								m_CurrentSelectedRow = DUGQuestionnairesGrid.UltraGrid.Rows.Count - 1;
							}

							DUGQuestionnairesGrid.ActiveRow = DUGQuestionnairesGrid.UltraGrid.Rows[m_CurrentSelectedRow];
						}
					}
					form.Dispose();
				}
			}
		}

        private void DUGQuestionnairesGrid_MouseUp(object sender, MouseEventArgs e)
        {
            // A right-click opens the context menu. Its items reuse the button handlers, so they
            // act on the selected row in the same way.
            if (e.Button == MouseButtons.Right)
            {
                // The event gives grid-relative coordinates, but Show needs screen coordinates.
                Point p = DUGQuestionnairesGrid.PointToScreen(new Point(e.X, e.Y));
                contextMenuStrip1.Show(p);                       
            }        
        }

        private void checkBox1_Click(object sender, EventArgs e)
        {
            // Reloads with or without inactive records to match the box, then selects the first
            // row, so the earlier selection is dropped.
            ListQuestionnaires();
            DUGQuestionnairesGrid.SelectFirstRow();
        }

        private void DUGQuestionnairesGrid_MouseDown(object sender, MouseEventArgs e)
        {
            // Keeps m_CurrentSelectedRow in step with the grid. With no active row it restores the
            // remembered one; otherwise it records the active row's index.
            if (m_QCount > 0)
            {
                if (DUGQuestionnairesGrid.ActiveRow == null)
                {
                    DUGQuestionnairesGrid.ActiveRow = DUGQuestionnairesGrid.UltraGrid.Rows[m_CurrentSelectedRow];
                }
                else
                {
                    m_CurrentSelectedRow = DUGQuestionnairesGrid.ActiveRow.Index;
                }
            }
        }

        

        private void ViewPrintSetupButton_Click(object sender, EventArgs e)
        {
            // With no row selected, the setup dialog opens for the form QManager last pointed at.
            if (DUGQuestionnairesGrid.SelectedItem != null)
                QManager.SetQuestionnaireByObject((PORep.Questionaire.QFormRecord)DUGQuestionnairesGrid.SelectedItem);
            QViewPrintSetupDialog myQDialog = new QViewPrintSetupDialog(QManager);

            myQDialog.ShowDialog();
            myQDialog.Dispose();
        }

        private void SetExpirationButton_Click(object sender, EventArgs e)
        {
            if (DUGQuestionnairesGrid.SelectedItem != null)
                QManager.SetQuestionnaireByObject((PORep.Questionaire.QFormRecord)DUGQuestionnairesGrid.SelectedItem);

            
            // The dialog starts from the form's name and its current expiration span.
            SetExpirationForm dlg= new SetExpirationForm(QManager.CurrentQ.Name, QManager.CurrentQ.ExpirationTimeSpan);
            DialogResult dr = dlg.ShowDialog();
            if (dr==DialogResult.OK)
            {
                // Saved only on OK, and the form is repainted without reloading the records.
                QManager.CurrentQ.ExpirationTimeSpan = dlg.ExpirationTimeSpan; 
                QManager.SaveQuestionnaire();
                this.Refresh();
            }
            dlg.Dispose();


        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QSetupForm));
			this.ViewPrintFormButton = new Infragistics.Win.Misc.UltraButton();
			this.NewFormButton = new Infragistics.Win.Misc.UltraButton();
			this.EditFormButton = new Infragistics.Win.Misc.UltraButton();
			this.InactiveFormButton = new Infragistics.Win.Misc.UltraButton();
			this.CategorySetupButton = new Infragistics.Win.Misc.UltraButton();
			this.ViewPrintSetupButton = new Infragistics.Win.Misc.UltraButton();
			this.CloseButton = new Infragistics.Win.Misc.UltraButton();
			this.label1 = new System.Windows.Forms.Label();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.viewPrintFormToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.newFormToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editFormToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.inactivateFormToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.label2 = new System.Windows.Forms.Label();
			this.SetExpirationButton = new Infragistics.Win.Misc.UltraButton();
			this.eSignDeviceComboBox1 = new Rallato.ElectronicConsent.Controls.ESignDeviceComboBox();
			this.DUGQuestionnairesGrid = new Rallato.Controls.RallatoUltraGrid.RallatoUltraGrid();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ViewPrintFormButton
			// 
			this.ViewPrintFormButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ViewPrintFormButton.Location = new System.Drawing.Point(744, 36);
			this.ViewPrintFormButton.Name = "ViewPrintFormButton";
			this.ViewPrintFormButton.Size = new System.Drawing.Size(105, 23);
			this.ViewPrintFormButton.TabIndex = 3;
			this.ViewPrintFormButton.Text = "&View/Print Form...";
			this.ViewPrintFormButton.Click += new System.EventHandler(this.ViewPrintFormButton_Click);
			// 
			// NewFormButton
			// 
			this.NewFormButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.NewFormButton.Location = new System.Drawing.Point(744, 79);
			this.NewFormButton.Name = "NewFormButton";
			this.NewFormButton.Size = new System.Drawing.Size(105, 23);
			this.NewFormButton.TabIndex = 4;
			this.NewFormButton.Text = "&New Form...";
			this.NewFormButton.Click += new System.EventHandler(this.NewFormButton_Click);
			// 
			// EditFormButton
			// 
			this.EditFormButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.EditFormButton.Location = new System.Drawing.Point(744, 120);
			this.EditFormButton.Name = "EditFormButton";
			this.EditFormButton.Size = new System.Drawing.Size(105, 23);
			this.EditFormButton.TabIndex = 5;
			this.EditFormButton.Text = "&Edit Form...";
			this.EditFormButton.Click += new System.EventHandler(this.EditFormButton_Click);
			// 
			// InactiveFormButton
			// 
			this.InactiveFormButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.InactiveFormButton.Location = new System.Drawing.Point(744, 161);
			this.InactiveFormButton.Name = "InactiveFormButton";
			this.InactiveFormButton.Size = new System.Drawing.Size(105, 23);
			this.InactiveFormButton.TabIndex = 6;
			this.InactiveFormButton.Text = "Inactivate &Form...";
			this.InactiveFormButton.Click += new System.EventHandler(this.InactiveFormButton_Click);
			// 
			// CategorySetupButton
			// 
			this.CategorySetupButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.CategorySetupButton.Location = new System.Drawing.Point(744, 282);
			this.CategorySetupButton.Name = "CategorySetupButton";
			this.CategorySetupButton.Size = new System.Drawing.Size(105, 23);
			this.CategorySetupButton.TabIndex = 7;
			this.CategorySetupButton.Text = "&Category Setup...";
			this.CategorySetupButton.Click += new System.EventHandler(this.CategorySetupButton_Click);
			// 
			// ViewPrintSetupButton
			// 
			this.ViewPrintSetupButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ViewPrintSetupButton.Location = new System.Drawing.Point(744, 323);
			this.ViewPrintSetupButton.Name = "ViewPrintSetupButton";
			this.ViewPrintSetupButton.Size = new System.Drawing.Size(105, 23);
			this.ViewPrintSetupButton.TabIndex = 8;
			this.ViewPrintSetupButton.Text = "View/Print &Setup...";
			this.ViewPrintSetupButton.Click += new System.EventHandler(this.ViewPrintSetupButton_Click);
			// 
			// CloseButton
			// 
			this.CloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CloseButton.Location = new System.Drawing.Point(781, 378);
			this.CloseButton.Name = "CloseButton";
			this.CloseButton.Size = new System.Drawing.Size(68, 23);
			this.CloseButton.TabIndex = 9;
			this.CloseButton.Text = "Close";
			this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(13, 13);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(106, 13);
			this.label1.TabIndex = 9;
			this.label1.Text = "&Questionnaire Forms:";
			// 
			// checkBox1
			// 
			this.checkBox1.AutoSize = true;
			this.checkBox1.Location = new System.Drawing.Point(158, 13);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(133, 17);
			this.checkBox1.TabIndex = 0;
			this.checkBox1.Text = "&Include Inactive Forms";
			this.checkBox1.UseVisualStyleBackColor = true;
			this.checkBox1.Click += new System.EventHandler(this.checkBox1_Click);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.viewPrintFormToolStripMenuItem,
				this.toolStripSeparator1,
				this.newFormToolStripMenuItem,
				this.editFormToolStripMenuItem,
				this.inactivateFormToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(170, 98);
			// 
			// viewPrintFormToolStripMenuItem
			// 
			this.viewPrintFormToolStripMenuItem.Name = "viewPrintFormToolStripMenuItem";
			this.viewPrintFormToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
			this.viewPrintFormToolStripMenuItem.Text = "View/Print Form...";
			this.viewPrintFormToolStripMenuItem.Click += new System.EventHandler(this.ViewPrintFormButton_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(166, 6);
			// 
			// newFormToolStripMenuItem
			// 
			this.newFormToolStripMenuItem.Name = "newFormToolStripMenuItem";
			this.newFormToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
			this.newFormToolStripMenuItem.Text = "New Form...";
			this.newFormToolStripMenuItem.Click += new System.EventHandler(this.NewFormButton_Click);
			// 
			// editFormToolStripMenuItem
			// 
			this.editFormToolStripMenuItem.Name = "editFormToolStripMenuItem";
			this.editFormToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
			this.editFormToolStripMenuItem.Text = "Edit Form...";
			this.editFormToolStripMenuItem.Click += new System.EventHandler(this.EditFormButton_Click);
			// 
			// inactivateFormToolStripMenuItem
			// 
			this.inactivateFormToolStripMenuItem.Name = "inactivateFormToolStripMenuItem";
			this.inactivateFormToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
			this.inactivateFormToolStripMenuItem.Text = "Inactivate Form...";
			this.inactivateFormToolStripMenuItem.Click += new System.EventHandler(this.InactiveFormButton_Click);
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(346, 14);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(175, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Select Electronic Signature &Device:";
			// 
			// SetExpirationButton
			// 
			this.SetExpirationButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.SetExpirationButton.Location = new System.Drawing.Point(744, 200);
			this.SetExpirationButton.Name = "SetExpirationButton";
			this.SetExpirationButton.Size = new System.Drawing.Size(105, 23);
			this.SetExpirationButton.TabIndex = 10;
			this.SetExpirationButton.Text = "Set E&xpiration";
			this.SetExpirationButton.Click += new System.EventHandler(this.SetExpirationButton_Click);
			// 
			// eSignDeviceComboBox1
			// 
			this.eSignDeviceComboBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.eSignDeviceComboBox1.ComboLabelText = "";
			this.eSignDeviceComboBox1.Location = new System.Drawing.Point(522, -7);
			this.eSignDeviceComboBox1.Name = "eSignDeviceComboBox1";
			this.eSignDeviceComboBox1.Size = new System.Drawing.Size(216, 39);
			this.eSignDeviceComboBox1.TabIndex = 1;
			// 
			// DUGQuestionnairesGrid
			// 
			this.DUGQuestionnairesGrid.ActiveRow = null;
			this.DUGQuestionnairesGrid.AllowDelete = false;
			this.DUGQuestionnairesGrid.AllowNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.DUGQuestionnairesGrid.AllowUpdate = false;
			this.DUGQuestionnairesGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.DUGQuestionnairesGrid.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.DUGQuestionnairesGrid.ColumnMetaData = null;
			this.DUGQuestionnairesGrid.DataSource = null;
			this.DUGQuestionnairesGrid.Location = new System.Drawing.Point(14, 36);
			this.DUGQuestionnairesGrid.Name = "DUGQuestionnairesGrid";
			this.DUGQuestionnairesGrid.NonEditable = true;
			this.DUGQuestionnairesGrid.SelectedItem = null;
			this.DUGQuestionnairesGrid.SelectedItems = new object[0];
			this.DUGQuestionnairesGrid.SelectType = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.DUGQuestionnairesGrid.ShowRowSelector = true;
			this.DUGQuestionnairesGrid.Size = new System.Drawing.Size(720, 365);
			this.DUGQuestionnairesGrid.TabIndex = 2;
			this.DUGQuestionnairesGrid.TextTrimming = Infragistics.Win.TextTrimming.Word;
			this.DUGQuestionnairesGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DUGQuestionnairesGrid_MouseUp);
			this.DUGQuestionnairesGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DUGQuestionnairesGrid_MouseDown);
			// 
			// QSetupForm
			// 
			this.AcceptButton = this.CloseButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.CloseButton;
			this.ClientSize = new System.Drawing.Size(858, 414);
			this.ControlBox = false;
			this.Controls.Add(this.SetExpirationButton);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.eSignDeviceComboBox1);
			this.Controls.Add(this.DUGQuestionnairesGrid);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.checkBox1);
			this.Controls.Add(this.CloseButton);
			this.Controls.Add(this.ViewPrintSetupButton);
			this.Controls.Add(this.CategorySetupButton);
			this.Controls.Add(this.InactiveFormButton);
			this.Controls.Add(this.EditFormButton);
			this.Controls.Add(this.NewFormButton);
			this.Controls.Add(this.ViewPrintFormButton);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(866, 422);
			this.Name = "QSetupForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Questionnaire Setup";
			this.Load += new System.EventHandler(this.QSetupDialog_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.QSetupDialog_FormClosed);
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
