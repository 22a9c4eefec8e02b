/*
 * Shows 19 patient-information sections in a checked list. Selecting one loads its preview movie
 * from the QFiles folder under the path RegFuncs returns, and shows that section's required flag.
 * Both public arrays are indexed by list position, so their length of 19 and the item order set in
 * the designer must stay in step. The required flag is written as soon as the checkbox changes.
 * The checked flags are copied only when OK is confirmed; Cancel and Escape close without copying
 * them.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Resources;
using Rallato.Shared;
using Infragistics.Win.Misc;
using Rallato.Shared.Infrastructure;
using Rallato.Shared.Managers;
using Rallato.Shared.Nondb;

namespace Rallato.Questionnaire
{
    public partial class QPatientInfoForm : System.Windows.Forms.Form
    {
        private int m_patientInfoSelected;

        /// <summary>
        /// Filled only in OkButton_Click, one entry per list item; after a cancel it keeps whatever
        /// it held before.
        /// </summary>
        public bool[] m_PatientInfoChecked = new bool[19];
        /// <summary>
        /// Updated on each checkbox change, so edits made before a cancel stay in this array.
        /// </summary>
        public bool[] m_PatientInfoRequired = new bool[19];

        public QPatientInfoForm()
        {
            InitializeComponent();
           
            LoadQuestions();
           
            // Moving the selection from none to item 0 raises SelectedIndexChanged, which loads
            // the first preview and sets the checkbox before the form appears.
            checkedListBox1.SelectedItem = checkedListBox1.Items[0];
            checkedListBox1.Focus();
            qFlashControl1.SetReadOnly();

            // Set the Point property to occupy an appropriate position (next to the checkBoxes).
            Point p = new Point(0, 0);
            // The preview's left edge follows the Example label and its top follows the list,
            // giving (302, 21) with the designer layout.
            p.X = ultraLabel2.Location.X;
            p.Y = checkedListBox1.Location.Y;
            qFlashControl1.Location = p;

            // Set the Size property to occupy the free space available on the form.
            Size s = new Size(this.Size.Width - (checkedListBox1.Size.Width + 50), checkedListBox1.Size.Height + 50);
            // Width is this form's width minus the list width plus 50, and height is the
            // list height plus 50; for a 900-wide form and the 283x289 list this gives
            // 567x339.
            qFlashControl1.Size = s;
        }

        public int PatientInfoSelected
        {
            get
            {
                return m_patientInfoSelected;
            }
            set
            {
                m_patientInfoSelected = value;
            }
        }
        
        private void OkButton_Click(object sender, System.EventArgs e)
        {
            // Only an empty selection prompts; answering No returns and leaves the dialog open
            // unchanged.
            if (checkedListBox1.CheckedItems.Count == 0)
            {
                DialogResult result;
                result = MessageBox.Show("There is no response type selected. No Patient Info will be inserted. \n\nContinue?",
                    "Questionnaire Setup", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.No)
                    return;

            }
            // The bound 18 assumes exactly 19 list items; GetItemChecked throws if the list holds
            // fewer.
            for (int i = 0; i <= 18; i++)
            {
                if (checkedListBox1.GetItemChecked(i))
                {
                    m_PatientInfoChecked[i] = true;
                }
                else
                {
                    m_PatientInfoChecked[i] = false;
                }
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void CancelButton_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void QPatientInfoForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // This works while a child control has focus because the designer sets KeyPreview, so
            // the form receives the key first.
            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
        }

        private void LoadQuestions()
        {
        }

        private void checkedListBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Branches below match the exact item text, so renaming an item in the designer needs
            // the same change here.
            String strItem = checkedListBox1.Items[checkedListBox1.SelectedIndex].ToString();
            qFlashControl1.IsAccessible = false;
            qFlashControl1.SetReadOnly();
            String strSWFFilename = RegFuncs.GetPelneroExePath() + @"QFiles\";

            //default to true
            requiedFieldsCKB.Enabled = true;

            if (strItem == "PI-Patient Demographics, All")
            {
                if (File.Exists(strSWFFilename + "Type21.swf"))
                {
                    qFlashControl1.LoadMovie(strSWFFilename + "Type21.swf");
                }
            }
            else if (strItem == "PI-Patient Demographics, Brief")
            {
                qFlashControl1.LoadMovie(strSWFFilename + "Type22.swf");
            }
            else if (strItem == "PI-Patient Name Information") 
            { 
                qFlashControl1.LoadMovie(strSWFFilename + "Type23.swf"); 
            }
            else if (strItem == "PI-Patient Address Information") 
            { 
                qFlashControl1.LoadMovie(strSWFFilename + "Type24.swf"); 
            }
            else if (strItem == "PI-Patient Phone Information") 
            { 
                qFlashControl1.LoadMovie(strSWFFilename + "Type25.swf"); 
            }
            else if (strItem == "PI-Medical Alerts") 
            { 
                requiedFieldsCKB.Enabled = false;
                qFlashControl1.LoadMovie(strSWFFilename + "Type26.swf"); 
            }
            else if (strItem == "PI-Referral Name") 
            { 
                qFlashControl1.LoadMovie(strSWFFilename + "Type27.swf"); 
            }
            else if (strItem == "PI-Spouse/Responsible Party, All") 
            { 
                qFlashControl1.LoadMovie(strSWFFilename + "Type28.swf"); 
            }
            else if (strItem == "PI-Spouse/Responsible Party, Brief")
            { 
                qFlashControl1.LoadMovie(strSWFFilename + "Type29.swf"); 
            }
            else if (strItem == "PI-Spouse/Responsible Party, Name Information") 
            { 
                qFlashControl1.LoadMovie(strSWFFilename + "Type30.swf"); 
            }
            else if (strItem == "PI-Employment Information") 
            { 
                qFlashControl1.LoadMovie(strSWFFilename + "Type31.swf"); 
            }
            else if (strItem == "PI-Primary Dental Insurance Information") 
            { 
                // All four full insurance sections share this movie, and the four brief ones share
                // the Type33_35_37_39 movie.
                qFlashControl1.LoadMovie(strSWFFilename + "Type32_34_36_38.swf"); 
            }
            else if (strItem == "PI-Primary Dental Insurance Information, Brief") 
            { 
                qFlashControl1.LoadMovie(strSWFFilename + "Type33_35_37_39.swf"); 
            }
            else if (strItem == "PI-Secondary Dental Insurance Information") 
            { 
                qFlashControl1.LoadMovie(strSWFFilename + "Type32_34_36_38.swf"); 
            }
            else if (strItem == "PI-Secondary Dental Insurance Information, Brief") 
            { 
                qFlashControl1.LoadMovie(strSWFFilename + "Type33_35_37_39.swf"); 
            } 
            else if (strItem == "PI-Primary Medical Insurance Information") 
            { 
                qFlashControl1.LoadMovie(strSWFFilename + "Type32_34_36_38.swf"); 
            }
            else if (strItem == "PI-Primary Medical Insurance Information, Brief") 
            { 
                qFlashControl1.LoadMovie(strSWFFilename + "Type33_35_37_39.swf"); 
            }
            else if (strItem == "PI-Secondary Medical Insurance Information") 
            { 
                qFlashControl1.LoadMovie(strSWFFilename + "Type32_34_36_38.swf"); 
            }
            else if (strItem == "PI-Secondary Medical Insurance Information, Brief")
            { 
                qFlashControl1.LoadMovie(strSWFFilename + "Type33_35_37_39.swf"); 
            }
            else
            {
                // Unmatched text only writes to the console, leaving the previous movie in the
                // preview.
                System.Console.WriteLine(
                    "An unknown item was selected, Check the if elseif statement in QPatientInfoForm.cs that the selected item is valid");
            }
            // Setting Checked can raise CheckedChanged, which writes the same value back at the
            // same index, so the array is unchanged.
            requiedFieldsCKB.Checked = m_PatientInfoRequired[checkedListBox1.SelectedIndex];
        }

        private void qFlashControl1_Enter(object sender, EventArgs e)
        {
            // Focus returns to the list so the read-only preview never keeps the keyboard and
            // arrow keys keep moving the selection.
            checkedListBox1.Focus();
        }

        private void requiedFieldsCKB_CheckedChanged(object sender, EventArgs e)
        {
            // The index is valid from construction on, because the constructor selects item 0
            // before any click can reach this handler.
            m_PatientInfoRequired[checkedListBox1.SelectedIndex] = requiedFieldsCKB.Checked;
        }
    }
}
