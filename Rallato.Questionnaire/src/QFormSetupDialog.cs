/*
 * Edits one questionnaire form in a modal dialog. A static entry point makes sure at least one
 * category exists, takes an edit lock on a form that is already saved, shows the dialog and ends
 * the edit afterwards. On load the dialog copies the form's settings from the questionnaire
 * manager into its controls, and PopulateQuestionnaire copies them back before every save. The
 * grid is bound to the manager's CurrentQ.QuestionRecords list, and every insert, delete, move and
 * drag-drop edits that list in place and then rebinds or refreshes the grid. Inserted items are
 * saved through QuestionManager as they are built, but the form itself is saved only by Close or
 * View/Print.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Rallato.Customizer;
using Rallato.PORep.Questionaire;
using Rallato.PORep.Misc;

using Rallato.Persist;

namespace Rallato.Questionnaire
{
    public partial class QFormSetupDialog : Form, ICustomizable
    {
        /// <summary>
        /// Row index where the last left-button press landed in the grid; the drop handler moves
        /// the record found at this index.
        /// </summary>
        int DragDropStartRow = 0;
        int m_CurrentSelectedRow = 0;
        /// <summary>
        /// Index where the next inserted item goes. Each insert handler resets it to 0, or to the
        /// row after the current one.
        /// </summary>
        int m_InsertionRow = 0;
        /// <summary>
        /// Box around the press point. Rectangle.Empty means no drag is pending, and a drag starts
        /// only once the pointer leaves the box.
        /// </summary>
        Rectangle DragDropRectangle = Rectangle.Empty;

        /// <summary>
        /// Holds the questionnaire being edited. Its CurrentQ.QuestionRecords list is the grid's
        /// data source and is the list every edit handler changes.
        /// </summary>
        private QuestionnaireManager m_QManager;

        /// <summary>
        /// Scratch manager shared by many handlers, and each one overwrites its QuestionRecord
        /// first. Selection changes also overwrite it through EnableEditButton, so never rely on a
        /// record set earlier.
        /// </summary>
        private QuestionManager m_QuestionManager;
        private CategoryManager m_CategoryManager;
        private bool m_ExistingQForm = false;

        /// <summary>
        /// Brings up an edit window and handles the error reporting if it's already open
        /// </summary>
        /// <param name="qManager"></param>
        /// <returns></returns>
        public static DialogResult ShowFormSetupDialog(QuestionnaireManager qManager)
        {
            // A form needs a category, so the user is sent to category setup again and again until
            // one exists; this loop has no other exit.
            CategoryManager catMngr = new CategoryManager();

            if (catMngr.GetCategoryCount() == 0)
            {
                while (catMngr.GetCategoryCount() == 0)
                {
                    MessageBox.Show("Must create at least one category.", "Questionnaire Setup", MessageBoxButtons.OK);
                    CategorySetupForm.ShowCategorySetupForm(catMngr);
                }
            }

            DialogResult ret;
            bool bEditGood = false;

            // Only a saved form (nonzero FormUniqueID) takes the edit lock; a new form is edited
            // without one.
            if (qManager.CurrentQ.QRecord.FormUniqueID != 0)
            {
                bEditGood = qManager.CurrentQ.QRecord.BeginEdit();
            }
            else
            {
                bEditGood = true;
            }

            if (!bEditGood)
            {
                // Keeps offering Retry while another workstation holds the lock. Cancel leaves
                // bEditGood false, and the dialog is never shown.
                do
                {
                    ret = MessageBox.Show("The Questionnaire form is being edited on another workstation.",
                        "Questionnaire Setup", MessageBoxButtons.RetryCancel);

                    if (ret == DialogResult.Retry)
                    {
                        bEditGood = qManager.CurrentQ.QRecord.BeginEdit();
                    }
                }
                while (!bEditGood && ret != DialogResult.Cancel);
            }

            if (bEditGood)
            {
                QFormSetupDialog form = new QFormSetupDialog(qManager, catMngr);
                ret = form.ShowDialog();
                form.Dispose();

                // Runs after the dialog closes whatever it returned, so any save made inside the
                // dialog has already happened.
                qManager.CurrentQ.QRecord.CancelEdit();
            }
            else
            {
                // Giving up on the lock is reported to the caller as an ordinary Cancel.
                ret = DialogResult.Cancel;
            }

            return ret;
        }

        /// <summary>
        /// Display dialog
        /// </summary>
        /// <param name="qManager">pointer to questionnaire manager</param>
        /// <param name="CatManager">pointer to category manager</param>
        private QFormSetupDialog(QuestionnaireManager qManager, CategoryManager CatManager)
        {
            // The constructor is private, so the dialog is only built by ShowFormSetupDialog after
            // the lock check.
            m_QManager = qManager;
            m_CategoryManager = CatManager;
            m_QuestionManager = new QuestionManager();
            m_ExistingQForm = m_QManager.ValidQuestionnaire;

            InitializeComponent();
            // With column generation off, only the three designer columns appear, bound to
            // QuestionText, QuestionTypeText and isRequired.
            this.QuestionsGrid.AutoGenerateColumns = false;
            // Double-click is wired here rather than in the designer. It runs the same path as the
            // Edit button, including that method's type checks.
            this.QuestionsGrid.CellDoubleClick += new DataGridViewCellEventHandler(QuestionsGrid_CellDoubleClick);
        }


        /// <summary>
        /// Handle double-click edit function
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QuestionsGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The edit handler reads only the grid's current row, not the cell named in these
            // event args.
            EditQuestionButton_Click(sender, e);
        }


        /// <summary>
        /// Create a new question
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NewQuestionButton_Click(object sender, EventArgs e)
        {
            // New items go just below the current row, or at the top when the grid has no current
            // row. Example: with row 2 current, m_InsertionRow becomes 3.
            int CurrentRow = 0;
            m_InsertionRow = 0;
            if (QuestionsGrid.CurrentRow != null)
            {
                CurrentRow = this.QuestionsGrid.CurrentRow.Index;
                m_InsertionRow = CurrentRow + 1;
            }

            // A fresh manager is handed to the question dialog, which fills in its FormQuestion;
            // nothing is added unless the dialog returns OK.
            QuestionManager NewQuestionManager = new QuestionManager();
            QuestionSetupDialog newQuestionForm = new QuestionSetupDialog(NewQuestionManager);
            DialogResult oResult = newQuestionForm.ShowDialog();
            newQuestionForm.Dispose();
            if (oResult == DialogResult.OK)
            {
                // The list is null for a form whose questions were never loaded, so it is fetched
                // from the manager before the first insert.
                if (m_QManager.CurrentQ.QuestionRecords == null)
                {
                    m_QManager.CurrentQ.QuestionRecords = m_QManager.GetFormQuestionRecords();
                }
                m_QManager.CurrentQ.QuestionRecords.Insert(m_InsertionRow,
                    NewQuestionManager.FormQuestion.QuestionRecord);
                // Clearing DataSource and then binding the same list again makes the grid rebuild
                // its rows from the changed list. The new row is then made current.
                this.QuestionsGrid.DataSource = null;
                QuestionsGrid.DataSource = m_QManager.CurrentQ.QuestionRecords;
                this.QuestionsGrid.CurrentCell = this.QuestionsGrid.Rows[m_InsertionRow].Cells[0];
            }
        }


        /// <summary>
        /// Edit highlighted question
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditQuestionButton_Click(object sender, EventArgs e)
        {
            // With no current row there is nothing to edit.
            if (this.QuestionsGrid.CurrentRow == null)
            {
                return;
            }

            int CurrentRow = 0;
            if (QuestionsGrid.CurrentRow != null)
            {
                CurrentRow = this.QuestionsGrid.CurrentRow.Index;
            }

            QuestionManager ExistingQuestionManager = new QuestionManager();

            // Loads the record bound to the current row into the shared manager, and that manager
            // is then handed to the question dialog.
            m_QuestionManager.SetQuestionObject((QQuestionRecord)this.QuestionsGrid.CurrentRow.DataBoundItem);
            ExistingQuestionManager = m_QuestionManager;

            // Types 1, 2 and 17 cannot be edited here, and neither can any type from 21 up, which
            // includes the patient-information items (21 to 39) made by InsertPatInfoButton_Click.
            // For these, a double-click does nothing.
            if ((ExistingQuestionManager.ResponseType >= 21) ||
                (ExistingQuestionManager.ResponseType == 2) ||
                (ExistingQuestionManager.ResponseType == 1) ||
                (ExistingQuestionManager.ResponseType == 17))
            {
                return;
            }

            QuestionSetupDialog ExistingQuestionForm = new QuestionSetupDialog(ExistingQuestionManager);
            DialogResult oResult = ExistingQuestionForm.ShowDialog();
            ExistingQuestionForm.Dispose();

            // On OK the same row is reselected and repainted without rebinding, since the record's
            // place in the list has not changed.
            if (oResult == DialogResult.OK)
            {
                QuestionsGrid.CurrentCell = this.QuestionsGrid.Rows[CurrentRow].Cells[0];
                QuestionsGrid.Refresh();
            }

        }

        /// <summary>
        /// Enable or disable edit button
        /// </summary>
        private void EnableEditButton()
        {
            // Starts disabled and is enabled only for types 3 to 16 inclusive; for example type 16
            // enables it, while 17 and 21 do not. As a side effect it loads the current row's
            // record into the shared m_QuestionManager.
            this.EditQuestionButton.Enabled = false;
            if (this.QuestionsGrid.CurrentRow != null)
            {
                m_QuestionManager.QuestionRecord = (QQuestionRecord)(this.QuestionsGrid.CurrentRow.DataBoundItem);

                if (m_QuestionManager.QuestionRecord.QuestionType >= 3 &&
                    m_QuestionManager.QuestionRecord.QuestionType <= 16)
                {
                    this.EditQuestionButton.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Delete highlighted question
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteButton_Click(object sender, EventArgs e)
        {
            // Asks before deleting. The record is deleted through the shared manager and then
            // removed from the list at the same index as the grid row.
            if (this.QuestionsGrid.CurrentRow != null)
            {
                int CurrentRow = 0;
                if (QuestionsGrid.CurrentRow != null)
                {
                    CurrentRow = this.QuestionsGrid.CurrentRow.Index;
                }

                DialogResult result = MessageBox.Show("Delete question?", "Questionnaire Setup", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    m_QuestionManager.QuestionRecord = (QQuestionRecord)this.QuestionsGrid.CurrentRow.DataBoundItem;
                    // Only a record with a nonzero QuestionUniqueID is deleted and removed.
                    // Otherwise the list stays as it is, and only the button states below are
                    // refreshed.
                    if (m_QuestionManager.QuestionRecord.QuestionUniqueID != 0)
                    {
                        m_QuestionManager.DeleteQuestion();
                        // Binding again returns to the grid's last position, which under Mono is
                        // past the end once the last row is removed, so the row above is made current.
                        if (CurrentRow > 0 && CurrentRow == m_QManager.CurrentQ.QuestionRecords.Count - 1)
                            this.QuestionsGrid.CurrentCell = this.QuestionsGrid.Rows[CurrentRow - 1].Cells[0];
                        // The grid is unbound before RemoveAt and bound again afterwards, so it
                        // shows no row for the removed record.
                        this.QuestionsGrid.DataSource = null;
                        m_QManager.CurrentQ.QuestionRecords.RemoveAt(CurrentRow);
                        this.QuestionsGrid.DataSource = m_QManager.CurrentQ.QuestionRecords;
                        // When the last row was removed, the selection moves to the new last row.
                        // Example: with 5 records and row 4 deleted, Count becomes 4, which is <=
                        // 4, so row 3 becomes current.
                        if (m_QManager.CurrentQ.QuestionRecords.Count > 0 &&
                                m_QManager.CurrentQ.QuestionRecords.Count <= CurrentRow)
                        {
                            CurrentRow = m_QManager.CurrentQ.QuestionRecords.Count - 1;
                            this.QuestionsGrid.CurrentCell = this.QuestionsGrid.Rows[CurrentRow].Cells[0];
                        }
                    }
                    this.QuestionsGrid.Refresh();
                    // With fewer than two items nothing can move, so both move buttons are turned
                    // off.
                    if (m_QManager.CurrentQ.QuestionRecords.Count < 2)
                    {
                        this.MoveUpButton.Enabled = false;
                        this.MoveDownButton.Enabled = false;
                    }
                    EnableEditButton();
                }
            }
        }

        /// <summary>
        /// Insert a patient information field
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InsertPatInfoButton_Click(object sender, EventArgs e)
        {
            // Patient-information items are inserted below the current row, or at the top when no
            // row is current.
            int CurrentRow = 0;
            m_InsertionRow = 0;
            if (QuestionsGrid.CurrentRow != null)
            {
                CurrentRow = this.QuestionsGrid.CurrentRow.Index;
                m_InsertionRow = CurrentRow + 1;
            }

            QPatientInfoForm PatInfoForm = new QPatientInfoForm();
            DialogResult oResult = PatInfoForm.ShowDialog();
            if (oResult == DialogResult.OK)
            {
                // The patient-info dialog exposes 19 checked and required flags, indexes 0 to 18,
                // which map in order to question types 21 to 39.
                for (int i = 0; i <= 18; i++)
                {
                    if (PatInfoForm.m_PatientInfoChecked[i] == true)
                    {
                        QuestionManager PatQuestionManager = new QuestionManager();
                        int questionType = i + 21;
                        PatQuestionManager.ResponseType = (short)questionType;
                        // The display text comes from the shared manager's ResponseTypeDisplay
                        // table, indexed by the new type.
                        PatQuestionManager.QuestionDisplay = m_QuestionManager.ResponseTypeDisplay[questionType];
                        PatQuestionManager.BoolResponse = false;
                        PatQuestionManager.NumberResponse = 0;
                        PatQuestionManager.StringResponse = "";
                        PatQuestionManager.QuestionID = 0;
                        PatQuestionManager.QuestionUniqueID = 0;
                        PatQuestionManager.VersionDate = DateTime.Now;
                        PatQuestionManager.IsRequired = PatInfoForm.m_PatientInfoRequired[i];
                        // Type 26 is never required, and its response text is the current medical
                        // alert list from GetMedAlerts. LoadQuestionnaireIntoForm keeps that text
                        // up to date later.
                        if (questionType == 26)
                        {
                            PatQuestionManager.IsRequired = false;
                            PatQuestionManager.StringResponse = GetMedAlerts();
                        }

                        // Each item is saved as soon as it is built, before it joins the form's
                        // list.
                        PatQuestionManager.SaveQuestion();

                        if (m_QManager.CurrentQ.QuestionRecords == null)
                        {
                            m_QManager.CurrentQ.QuestionRecords = m_QManager.GetFormQuestionRecords();
                        }
                        m_QManager.CurrentQ.QuestionRecords.Insert(m_InsertionRow,
                                PatQuestionManager.FormQuestion.QuestionRecord);
                        // Incrementing m_InsertionRow keeps the chosen items in index order below
                        // the current row. Example: with row 1 current and items 0 and 5 checked,
                        // type 21 goes to row 2 and type 26 to row 3, leaving m_InsertionRow at 4.
                        CurrentRow = m_InsertionRow;
                        m_InsertionRow++;
                    }
                }
                this.QuestionsGrid.DataSource = null;
                QuestionsGrid.DataSource = m_QManager.CurrentQ.QuestionRecords;
                // After insertions, the row before m_InsertionRow is the last inserted item. With
                // no current row and nothing checked, m_InsertionRow stays 0 and no cell is
                // selected.
                if (m_InsertionRow > 0)
                {
                    this.QuestionsGrid.CurrentCell = this.QuestionsGrid.Rows[m_InsertionRow - 1].Cells[0];
                }

                this.QuestionsGrid.Refresh();
            }
            // The patient-info dialog is disposed whether or not OK was pressed.
            PatInfoForm.Dispose();
        }
        /// <summary>
        /// load combo box with categories
        /// </summary>
        private void LoadCategoryComboBox()
        {
            // The combo is sorted, so its order follows the descriptions. PopulateQuestionnaire
            // maps the chosen text back to a category by its description.
            foreach (Category oCategories in m_CategoryManager.GetCategories())
            {
                this.FormCategoryComboBox.Items.Add(oCategories.Description);
            }
        }

        /// <summary>
        /// load respondents combo box
        /// </summary>
        private void LoadRespondentComboBox()
        {
            // The order matters: PopulateQuestionnaire and the respondent handler read index 0 as
            // Patient and index 1 as Provider/Staff, and LoadQuestionnaireIntoForm selects the
            // enum value minus one.
            this.RespondantsComboBox.Items.Add("Patient");
            this.RespondantsComboBox.Items.Add("Provider/Staff");
        }


        /// <summary>
        /// Copies a stored questionnaire into the controls, overwriting the defaults that
        /// QFormSetupDialog_Load set. It runs only for forms that are not all-new.
        /// </summary>
        private void LoadQuestionnaireIntoForm()
        {
            // Category -----
            if (m_QManager.CurrentQ.Category > 0)
            {
                // A positive Category is looked up by ID and selected by its description; 0 or
                // less falls back to the first category, which is the lowest alphabetically.
                m_CategoryManager.SetCurrentCategoryByID((short)m_QManager.CurrentQ.Category);
                this.FormCategoryComboBox.Text = m_CategoryManager.CurrentCategory.Description;
            }
            else
            {
                this.FormCategoryComboBox.SelectedIndex = 0;
            }

            this.FormNameTextBox.Text = m_QManager.CurrentQ.Name;

            // The combo index is the respondent enum value minus one, so the enum values must
            // follow the combo order Patient, Provider/Staff.
            this.RespondantsComboBox.SelectedIndex = ((int)m_QManager.CurrentQ.RespondentType) - 1;
            // A Provider/Staff form cannot take patient-information items, so the insert button is
            // turned off for it.
            if (m_QManager.CurrentQ.RespondentType == FormRespondentTypes.rtProviderStaff)
            {
                this.InsertPatInfoButton.Enabled = false;
            }
            else
            {
                this.InsertPatInfoButton.Enabled = true;
            }

            this.PatientCheckBox.Checked = m_QManager.CurrentQ.PatientSignatureFlag;
            this.ProviderCheckBox.Checked = m_QManager.CurrentQ.ProviderSignatureFlag;
            this.WitnessCheckBox.Checked = m_QManager.CurrentQ.WitnessSignatureFlag;
            this.IncludePracticeInfoCheckBox.Checked = m_QManager.CurrentQ.PracticeInfoFlag;

            // An expiry of 0 means none and leaves the box unchecked. Checking the box fires
            // ExpirationCheckBox_CheckedChanged, which enables the number box, and that box
            // accepts 1 to 99.
            if (m_QManager.CurrentQ.ExpirationTimeSpan > 0)
            {
                ExpirationCheckBox.Checked = true;
                ExpirationNumericUpDown.Value = m_QManager.CurrentQ.ExpirationTimeSpan;
            }
            // Only a saved form (nonzero UniqueID) has stored questions to load; any other form
            // leaves the grid unbound.
            if (m_QManager.CurrentQ.UniqueID != 0)
            {
                m_QManager.CurrentQ.QuestionRecords = m_QManager.GetFormQuestionRecords();
                if (m_QManager.CurrentQ.QuestionRecords != null && m_QManager.CurrentQ.QuestionRecords.Count > 0)
                {
                    // Every type-26 item whose stored text differs from the current alert list is
                    // rewritten and updated in storage. If any changed, the list is fetched again,
                    // so the grid shows the current alerts.
                    string sMedAlert = GetMedAlerts();
                    bool bMedAlertChanged = false;
                    foreach (QQuestionRecord qRec in m_QManager.CurrentQ.QuestionRecords)
                    {
                        if (qRec.QuestionType == 26 && sMedAlert != qRec.DefaultResponseText)
                        {
                            qRec.DefaultResponseText = sMedAlert;
                            qRec.Update();
                            bMedAlertChanged = true;
                        }
                    }
                    if (bMedAlertChanged)
                    {
                        m_QManager.CurrentQ.QuestionRecords = m_QManager.GetFormQuestionRecords();
                    }
                }
                // Question Grid
                this.QuestionsGrid.DataSource = this.m_QManager.CurrentQ.QuestionRecords;
            }
        }

        /// <summary>
        /// Builds the medical alert text: each alert becomes Description[DefId], the entries are
        /// sorted as strings and joined by CR LF, with none after the last. Example: Latex with id
        /// 5 and Asthma with id 2 give Asthma[2], CR LF, Latex[5]. With no alerts it returns null.
        /// </summary>
        private string GetMedAlerts()
        {
            string sMedAlerts = null;
            EntityCollection oAlerts = DefMedAlertRecord.LoadAll();
            string[] sArray = new string[oAlerts.Count];
            int i = 0;
            int Max = oAlerts.Count;
            foreach (DefMedAlertRecord oAlert in oAlerts)
            {
                sArray[i] = oAlert.Description + "[" + oAlert.DefId.ToString() + "]";
                i++;
            }
            Array.Sort(sArray);
            for (i = 0; i < Max; i++)
            {
                sMedAlerts = sMedAlerts + sArray[i];
                if (i < Max - 1)
                {
                    sMedAlerts = sMedAlerts + "\r\n";
                }
            }

            return sMedAlerts;
        }

        /// <summary>
        /// Event handler for clicking on 'Close' button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            // Remove leading or trailing spaces in 
            // Questionnaire names
            this.FormNameTextBox.Text = this.FormNameTextBox.Text.Trim();

            // An empty name with no questions closes the dialog with Cancel and does not call
            // SaveQuestionnaire. An empty name with questions keeps the dialog open until a name
            // is typed.
            if (this.FormNameTextBox.Text.Length == 0 && !m_QManager.QHasQuestions)
            {
                MessageBox.Show("There is no information set up for this Questionnaire. The Questionnaire will not be saved.", "Questionnaire Setup", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                FormNameTextBox.Focus();
                DialogResult = DialogResult.Cancel;
                Close();
                return;
            }

            // form name field required
            if (this.FormNameTextBox.Text.Length == 0)
            {
                MessageBox.Show("Please enter a Form Name for the Questionnaire.", "Questionnaire Setup", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                FormNameTextBox.Focus();
                return;
            }

            // Controls are copied into CurrentQ just before SaveQuestionnaire is called;
            // ViewPrintFormButton_Click runs the same pair.
            PopulateQuestionnaire();

            // Save Questionnaire
            m_QManager.SaveQuestionnaire();

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Moves the current record up one place by removing it and inserting it at the index
        /// above, and row 0 cannot move. Example: current row 3 ends at row 2, and the record that
        /// was at row 2 moves to row 3.
        /// </summary>
        private void MoveUpButton_Click(object sender, EventArgs e)
        {

            int CurrentRow = 0;
            if (QuestionsGrid.CurrentRow != null)
            {
                CurrentRow = QuestionsGrid.CurrentRow.Index;
                if (CurrentRow > 0)
                {
                    m_QuestionManager.QuestionRecord = (QQuestionRecord)this.m_QManager.CurrentQ.QuestionRecords[CurrentRow];
                    this.m_QManager.CurrentQ.QuestionRecords.RemoveAt(CurrentRow);
                    this.m_QManager.CurrentQ.QuestionRecords.Insert(CurrentRow - 1, m_QuestionManager.QuestionRecord);
                    this.QuestionsGrid.DataSource = this.m_QManager.CurrentQ.QuestionRecords;
                    // Setting the current cell keeps the selection on the moved record.
                    this.QuestionsGrid.CurrentCell = this.QuestionsGrid.Rows[CurrentRow - 1].Cells[0];
                }
            }
        }

        /// <summary>
        /// Mirror of MoveUp, except that the last row cannot move down.
        /// </summary>
        private void MoveDownButton_Click(object sender, EventArgs e)
        {
            int CurrentRow = 0;
            if (QuestionsGrid.CurrentRow != null)
            {
                CurrentRow = QuestionsGrid.CurrentRow.Index;
                if (CurrentRow < QuestionsGrid.Rows.Count - 1)
                {
                    m_QuestionManager.QuestionRecord = (QQuestionRecord)this.m_QManager.CurrentQ.QuestionRecords[CurrentRow];
                    this.m_QManager.CurrentQ.QuestionRecords.RemoveAt(CurrentRow);
                    this.m_QManager.CurrentQ.QuestionRecords.Insert(CurrentRow + 1, m_QuestionManager.QuestionRecord);
                    this.QuestionsGrid.DataSource = this.m_QManager.CurrentQ.QuestionRecords;
                    this.QuestionsGrid.CurrentCell = this.QuestionsGrid.Rows[CurrentRow + 1].Cells[0];
                }
            }
        }

        /// <summary>
        /// Adds a blank line: a label item whose text is four spaces. It is saved at once and
        /// placed below the current row, or at the top when no row is current.
        /// </summary>
        private void InsertBlankLineButton_Click(object sender, EventArgs e)
        {

            int CurrentRow = 0;
            m_InsertionRow = 0;
            if (QuestionsGrid.CurrentRow != null)
            {
                CurrentRow = this.QuestionsGrid.CurrentRow.Index;
                m_InsertionRow = CurrentRow + 1;
            }

            QuestionManager NewQuestionManager = new QuestionManager();
            NewQuestionManager.QuestionDisplay = "    ";
            NewQuestionManager.ResponseType = (short)QQuestionRecord.QuestionTypes.qtQuestionLabel;
            NewQuestionManager.QuestionID = 0;
            NewQuestionManager.QuestionUniqueID = 0;
            NewQuestionManager.BoolResponse = false;
            NewQuestionManager.NumberResponse = 0;
            NewQuestionManager.StringResponse = "";
            NewQuestionManager.ResponseType = (short)QQuestionRecord.QuestionTypes.qtQuestionLabel;
            NewQuestionManager.SaveQuestion();

            // The list may still be null for a form whose questions were never loaded.
            if (m_QManager.CurrentQ.QuestionRecords == null)
            {
                m_QManager.CurrentQ.QuestionRecords = m_QManager.GetFormQuestionRecords();
            }
            m_QManager.CurrentQ.QuestionRecords.Insert(m_InsertionRow,
                NewQuestionManager.FormQuestion.QuestionRecord);
            this.QuestionsGrid.DataSource = null;
            QuestionsGrid.DataSource = m_QManager.CurrentQ.QuestionRecords;
            this.QuestionsGrid.CurrentCell = this.QuestionsGrid.Rows[m_InsertionRow].Cells[0];

        }

        /// <summary>
        /// Same steps as the blank line, but the item is a separator whose text is a row of
        /// underscores.
        /// </summary>
        private void InsertSeperatorButton_Click(object sender, EventArgs e)
        {
            int CurrentRow = 0;
            m_InsertionRow = 0;
            if (this.QuestionsGrid.CurrentRow != null)
            {
                CurrentRow = this.QuestionsGrid.CurrentRow.Index;
                m_InsertionRow = CurrentRow + 1;
            }

            QuestionManager NewQuestionManager = new QuestionManager();
            NewQuestionManager.QuestionDisplay = "____________________________________________________________";
            NewQuestionManager.ResponseType = (short)QQuestionRecord.QuestionTypes.qtSeperator;
            NewQuestionManager.QuestionID = 0;
            NewQuestionManager.QuestionUniqueID = 0;
            NewQuestionManager.BoolResponse = false;
            NewQuestionManager.NumberResponse = 0;
            NewQuestionManager.StringResponse = "";
            NewQuestionManager.ResponseType = (short)QQuestionRecord.QuestionTypes.qtSeperator;
            NewQuestionManager.SaveQuestion();

            if (m_QManager.CurrentQ.QuestionRecords == null)
            {
                m_QManager.CurrentQ.QuestionRecords = m_QManager.GetFormQuestionRecords();
            }
            m_QManager.CurrentQ.QuestionRecords.Insert(m_InsertionRow,
                NewQuestionManager.FormQuestion.QuestionRecord);
            this.QuestionsGrid.DataSource = null;
            QuestionsGrid.DataSource = m_QManager.CurrentQ.QuestionRecords;
            this.QuestionsGrid.CurrentCell = this.QuestionsGrid.Rows[m_InsertionRow].Cells[0];
        }

        /// <summary>
        /// Copies the controls into CurrentQ and saves the form before printing, so View/Print also
        /// saves the form.
        /// </summary>
        private void ViewPrintFormButton_Click(object sender, EventArgs e)
        {
            this.FormNameTextBox.Text = this.FormNameTextBox.Text.Trim();
            if (this.FormNameTextBox.Text.Length == 0)
            {
                MessageBox.Show("Please enter a Form Name for the Questionnaire.", "Questionnaire Setup", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                FormNameTextBox.Focus();
                return;
            }
            PopulateQuestionnaire();
            m_QManager.SaveQuestionnaire();

            QResponseSetManager rManager = new QResponseSetManager();

            QManagerForms.PrintQuestionnaireDialog newForm = new QManagerForms.PrintQuestionnaireDialog(m_QManager, false, false);
            newForm.PrintReport(true);
        }

        /// <summary>
        /// Runs when the respondents list closes, not on every index change. Choosing
        /// Provider/Staff (index 1) turns off the patient signature and patient-info insertion, and
        /// stores the new respondent type at once.
        /// </summary>
        private void RespondantsComboBox_DropDownClosed(object sender, EventArgs e)
        {
            if (RespondantsComboBox.SelectedIndex == 1)
            {
                PatientCheckBox.Enabled = false;
                InsertPatInfoButton.Enabled = false;
                m_QManager.CurrentQ.RespondentType = FormRespondentTypes.rtProviderStaff;
                // If patient-information items exist, the user must agree to lose them. Answering
                // No puts the combo back on Patient and re-enables both controls, and
                // PopulateQuestionnaire later re-reads the combo, so the stored type follows it.
                if (IsPIinForm())
                {
                    DialogResult ret = MessageBox.Show("The questionnaire has patient information as part of the form." +
                        "\n\nIf the Provider/Staff is selected, the Patient Info Items will be removed from the form." +
                        "\n\nContinue?", "Questionnaire Setup", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (ret == DialogResult.Yes)
                    {
                        PatientCheckBox.Checked = false;
                        RemovePIFromForm();
                    }
                    else
                    {
                        RespondantsComboBox.SelectedIndex = 0;
                        PatientCheckBox.Enabled = true;
                        InsertPatInfoButton.Enabled = true;
                        RespondantsComboBox.Focus();
                    }
                }
                else
                {
                    PatientCheckBox.Checked = false;
                }
            }
            else
            {
                // Choosing Patient only re-enables the controls; the respondent type is stored
                // when PopulateQuestionnaire runs.
                PatientCheckBox.Enabled = true;
                InsertPatInfoButton.Enabled = true;
            }
        }

        /// <summary>
        /// Any item of type 21 or above counts as patient information, which matches the range
        /// InsertPatInfoButton_Click creates. The scan overwrites the shared manager's record as it
        /// goes.
        /// </summary>
        private bool IsPIinForm()
        {
            if (m_QManager.CurrentQ.QuestionRecords != null)
            {
                for (int i = 0; i < m_QManager.CurrentQ.QuestionRecords.Count; i++)
                {
                    m_QuestionManager.QuestionRecord = (QQuestionRecord)this.m_QManager.CurrentQ.QuestionRecords[i];
                    if (m_QuestionManager.QuestionRecord.QuestionType >= 21)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Walks the list backwards so that RemoveAt never shifts an index still to be visited.
        /// Example: with items at 1 and 2 both patient information, item 2 is removed first, then
        /// item 1. Each removed item is also deleted through the shared manager.
        /// </summary>
        private void RemovePIFromForm()
        {
            // Binding again moves to the list position the grid last set, which under Mono stays on
            // a removed row, so the first row is made current before any is removed.
            QuestionsGrid.CurrentCell = QuestionsGrid.Rows[0].Cells[0];
            for (int i = m_QManager.CurrentQ.QuestionRecords.Count - 1; i >= 0; i--)
            {
                m_QuestionManager.QuestionRecord = (QQuestionRecord)this.m_QManager.CurrentQ.QuestionRecords[i];
                if (m_QuestionManager.QuestionRecord.QuestionType >= 21)
                {
                    m_QManager.CurrentQ.QuestionRecords.RemoveAt(i);
                    m_QuestionManager.DeleteQuestion();
                }
            }

            // Unbound first, as in DeleteButton_Click, so the grid shows no rows for the removed records.
            QuestionsGrid.DataSource = null;
            QuestionsGrid.DataSource = this.m_QManager.CurrentQ.QuestionRecords;
            QuestionsGrid.Refresh();
        }
        /// <summary>
        /// Copies the dialog's controls into CurrentQ and is called before every SaveQuestionnaire.
        /// </summary>
        private void PopulateQuestionnaire()
        {
            // Name
            m_QManager.CurrentQ.Name = this.FormNameTextBox.Text;
            // Category            
            m_CategoryManager.SetCurrentCategoryByDescription(this.FormCategoryComboBox.Text);
            // The category is found by its description text, so the chosen combo text must match a
            // stored category description.
            m_QManager.CurrentQ.Category = (int)m_CategoryManager.CurrentCategory.ID;

            // Repondents
            if (RespondantsComboBox.SelectedIndex == 0)
            {
                m_QManager.CurrentQ.RespondentType = FormRespondentTypes.rtPatient;
            }
            else
            {
                m_QManager.CurrentQ.RespondentType = FormRespondentTypes.rtProviderStaff;
            }

            // Signature
            m_QManager.CurrentQ.PatientSignatureFlag = this.PatientCheckBox.Checked;
            m_QManager.CurrentQ.ProviderSignatureFlag = this.ProviderCheckBox.Checked;
            m_QManager.CurrentQ.WitnessSignatureFlag = this.WitnessCheckBox.Checked;

            // practice info
            m_QManager.CurrentQ.PracticeInfoFlag = this.IncludePracticeInfoCheckBox.Checked;

            // These three flags are reset to false on every save from this dialog.
            m_QManager.CurrentQ.InstalledDefault = false;
            m_QManager.CurrentQ.HasSignature = false;
            m_QManager.CurrentQ.HasResponses = false;

            // An unchecked box stores 0, which LoadQuestionnaireIntoForm reads back as no expiry;
            // a checked box stores the 1 to 99 value from the number box.
            if (ExpirationCheckBox.Checked == true)
            {
                m_QManager.CurrentQ.ExpirationTimeSpan = (short)ExpirationNumericUpDown.Value;
            }
            else
            {
                m_QManager.CurrentQ.ExpirationTimeSpan = (short)0;
            }
        }

        private void QFormSetupDialog_Load(object sender, EventArgs e)
        {
            // Restores the saved window position, then fills the combos with defaults and turns
            // off edit and move until SelectionChanged finds a row.
            Customization.Apply(this, ECustomizationType.ctRestoreWindowPos);

            LoadCategoryComboBox();
            FormCategoryComboBox.SelectedIndex = 0;
            LoadRespondentComboBox();
            RespondantsComboBox.SelectedIndex = 0;
            IncludePracticeInfoCheckBox.Checked = true;
            EditQuestionButton.Enabled = false;
            MoveDownButton.Enabled = false;
            MoveUpButton.Enabled = false;

            // Forms marked all-new keep these defaults; every other kind loads its stored values
            // over them.
            if (m_QManager.CurrentQ.NewFormTypes != NewQFormTypes.nfAllNew)
            {
                LoadQuestionnaireIntoForm();
            }

            // force disabling of the Patient checkbox
            if (RespondantsComboBox.SelectedIndex == 1)
            {
                // LoadQuestionnaireIntoForm does not change the patient checkbox's Enabled state,
                // so a Provider/Staff form gets it turned off here.
                PatientCheckBox.Enabled = false;
            }
        }


        private void QFormSetupDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stores the window position through the ICustomizable members below.
            Customization.Save(this, ECustomizationType.ctRestoreWindowPos);
        }


        //--- ICustomizable members
        public object GetSaveSetting(CustomizationInfo CustInfo)
        {
            // Saves position and size under the key FSP, the same key that ApplyResourceSetting
            // reads.
            CustomizerCollection coll = new CustomizerCollection();

            coll.AddFormPosAndSize("FSP", this);

            return coll;
        }


        public string LookupKey
        {
            // Saved settings for this dialog are found by this key.
            get { return "QuestionnaireSetup_QFSF"; }
        }


        public bool SkipSave(CustomizationInfo CustInfo)
        {
            // Settings are saved on every close.
            return false;
        }


        public void ApplyResourceSetting(CustomizationInfo CustInfo, object savedSettings)
        {
            // Settings of any other type are ignored, and the designer's position stays.
            CustomizerCollection coll = savedSettings as CustomizerCollection;
            if (coll != null)
            {
                coll.ApplyFormPosAndSize("FSP", this);
            }
        }



        #region DataGridView event handlers
        /// <summary>
        /// mouse down event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QuestionsGrid_MouseDown(object sender, MouseEventArgs e)
        {
            // A press on a data row prepares a drag: it records the row and centres a
            // SystemInformation.DragSize box on the press point. Example: with a 4 by 4 drag size,
            // a press at (100, 50) gives a box starting at (98, 48). A press outside the rows
            // clears the box so that no drag starts.
            DragDropRectangle = Rectangle.Empty;
            DataGridView.HitTestInfo hitTestInfo = this.QuestionsGrid.HitTest(e.X, e.Y);
            if (hitTestInfo.RowIndex != -1)
            {
                DragDropStartRow = QuestionsGrid.HitTest(e.X, e.Y).RowIndex;
                Size dragSize = SystemInformation.DragSize;
                DragDropRectangle = new Rectangle(new Point(e.X - dragSize.Width / 2, e.Y - dragSize.Height / 2), dragSize);
            }
            else
            {
                DragDropRectangle = Rectangle.Empty;
            }
        }

        /// <summary>
        /// mouse move event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QuestionsGrid_MouseMove(object sender, MouseEventArgs e)
        {
            // A drag starts only while the left button is down, after a press on a row, and once
            // the pointer has left the box, so a plain click or a small jitter does not start one.
            // The grid row itself is the drag data.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                if (DragDropRectangle != Rectangle.Empty)
                {
                    if (!DragDropRectangle.Contains(e.X, e.Y))
                    {
                        this.QuestionsGrid.DoDragDrop(this.QuestionsGrid.Rows[DragDropStartRow], DragDropEffects.Move);
                    }
                }
            }
        }


        /// <summary>
        /// selection changed event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QuestionsGrid_SelectionChanged(object sender, EventArgs e)
        {
            // Besides the edit button, the move buttons follow the position: Up is off on the
            // first row, Down is off on the last, and both are off when no row is current.
            EnableEditButton();

            if (this.QuestionsGrid.CurrentRow != null)
            {
                if (this.QuestionsGrid.CurrentRow.Index == 0)
                {
                    this.MoveUpButton.Enabled = false;
                }
                else
                {
                    this.MoveUpButton.Enabled = true;
                }

                if (this.QuestionsGrid.CurrentRow.Index == this.QuestionsGrid.Rows.Count - 1)
                {
                    this.MoveDownButton.Enabled = false;
                }
                else
                {
                    this.MoveDownButton.Enabled = true;
                }
            }
            else
            {
                MoveDownButton.Enabled = false;
                MoveUpButton.Enabled = false;
            }
        }

        /// <summary>
        /// Insert page break button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PageBreakButton_Click(object sender, EventArgs e)
        {

            // Same steps as the blank line, but the item is a page break shown as a dashed line.
            int CurrentRow = 0;
            m_InsertionRow = 0;
            if (QuestionsGrid.CurrentRow != null)
            {
                CurrentRow = this.QuestionsGrid.CurrentRow.Index;
                m_InsertionRow = CurrentRow + 1;
            }

            QuestionManager NewQuestionManager = new QuestionManager();
            NewQuestionManager.QuestionDisplay = "- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -";
            NewQuestionManager.ResponseType = (short)QQuestionRecord.QuestionTypes.qtPageBreak;
            NewQuestionManager.QuestionID = 0;
            NewQuestionManager.QuestionUniqueID = 0;
            NewQuestionManager.BoolResponse = false;
            NewQuestionManager.NumberResponse = 0;
            NewQuestionManager.StringResponse = "";
            NewQuestionManager.ResponseType = (short)QQuestionRecord.QuestionTypes.qtPageBreak;
            NewQuestionManager.SaveQuestion();

            if (m_QManager.CurrentQ.QuestionRecords == null)
            {
                m_QManager.CurrentQ.QuestionRecords = m_QManager.GetFormQuestionRecords();
            }
            m_QManager.CurrentQ.QuestionRecords.Insert(m_InsertionRow,
                NewQuestionManager.FormQuestion.QuestionRecord);
            this.QuestionsGrid.DataSource = null;
            QuestionsGrid.DataSource = m_QManager.CurrentQ.QuestionRecords;
            this.QuestionsGrid.CurrentCell = this.QuestionsGrid.Rows[m_InsertionRow].Cells[0];


        }

        /// <summary>
        /// drag over event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QuestionsGrid_DragOver(object sender, DragEventArgs e)
        {
            // Allows Move only while a drag started here is pending and the data is a grid row;
            // otherwise the effect is left unchanged.
            if ((DragDropRectangle != Rectangle.Empty) &&
                (e.Data.GetDataPresent(typeof(DataGridViewRow))))
            {
                e.Effect = DragDropEffects.Move;
            }
        }

        /// <summary>
        /// drop event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QuestionsGrid_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Effect == DragDropEffects.Move)
            {
                // The drop point arrives in screen coordinates and must be converted before
                // hit-testing. Dropping outside a row (index -1) does nothing.
                Point clientPoint = this.QuestionsGrid.PointToClient(new Point(e.X, e.Y));
                int rowIndex = this.QuestionsGrid.HitTest(clientPoint.X, clientPoint.Y).RowIndex;
                if (rowIndex > -1 && rowIndex < this.QuestionsGrid.Rows.Count)
                {
                    // Removing and then inserting at the target index leaves the record on the
                    // drop row, and the records in between shift by one. Example: dragging row 1
                    // onto row 4 leaves it at row 4 and moves rows 2 to 4 up one place.
                    this.m_QuestionManager.QuestionRecord =
                        (QQuestionRecord)this.m_QManager.CurrentQ.QuestionRecords[DragDropStartRow];
                    this.m_QManager.CurrentQ.QuestionRecords.RemoveAt(DragDropStartRow);
                    this.m_QManager.CurrentQ.QuestionRecords.Insert(rowIndex, this.m_QuestionManager.QuestionRecord);
                    this.QuestionsGrid.DataSource = this.m_QManager.CurrentQ.QuestionRecords;
                    this.QuestionsGrid.CurrentCell = this.QuestionsGrid.Rows[rowIndex].Cells[0];
                    EnableEditButton();
                    this.QuestionsGrid.Refresh();
                }
            }
        }

        /// <summary>
        /// Greys out and locks the Req checkbox for the item kinds listed below, so they cannot be
        /// marked required. Other kinds have it unlocked and given the first cell's back colour,
        /// but only when it is locked at that moment, so an editable cell is left alone.
        /// </summary>
        private void QuestionsGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // The bound-item check skips rows that have no record behind them.
                if (e.RowIndex < QuestionsGrid.Rows.Count && QuestionsGrid.Rows[e.RowIndex].DataBoundItem != null)
                {
                    QQuestionRecord qRecord = (QQuestionRecord)QuestionsGrid.Rows[e.RowIndex].DataBoundItem;
                    switch (qRecord.QuestionType)
                    {
                        case 0:
                        case (short)(QQuestionRecord.QuestionTypes.qtQuestionLabel):
                        case (short)(QQuestionRecord.QuestionTypes.qtSeperator):
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case (short)(QQuestionRecord.QuestionTypes.qtMedAlerts):
                        case (short)(QQuestionRecord.QuestionTypes.qtPageBreak):
                            QuestionsGrid.Rows[e.RowIndex].Cells["RequiredColumn"].ReadOnly = true;
                            QuestionsGrid.Rows[e.RowIndex].Cells["RequiredColumn"].Style.BackColor = Color.LightGray;
                            e.FormattingApplied = true;
                            break;
                        default:
                            if (QuestionsGrid.Rows[e.RowIndex].Cells["RequiredColumn"].ReadOnly == true)
                            {
                                QuestionsGrid.Rows[e.RowIndex].Cells["RequiredColumn"].ReadOnly = false;
                                QuestionsGrid.Rows[e.RowIndex].Cells["RequiredColumn"].Style.BackColor = QuestionsGrid.Rows[e.RowIndex].Cells[0].Style.BackColor;
                                e.FormattingApplied = true;
                            }
                            break;
                    }
                }
            }
            catch (Exception)
            {
                Console.WriteLine("What the....");
            }

        }
        #endregion

        private void ExpirationCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the number box usable only while expiry is on; PopulateQuestionnaire ignores
            // its value when the box is off.
            ExpirationNumericUpDown.Enabled = ExpirationCheckBox.Checked;
        }
    }
}
