/*
 * Lets staff define one questionnaire question held by a QuestionManager. The Load handler copies
 * the manager's stored values into the editing controls, the list box picks the response type, and
 * OK validates the input, writes the controls back into the manager and calls SaveQuestion. The
 * response type travels as the list index plus 3, and every preview method selects its own fixed
 * row, so the list order, the preview dispatch and the ResponseTypes codes must stay in step. A
 * preview hides every custom control, then shows and positions one type's set below QuestionText.
 * Several controls, such as label5, ResponseText and requiredCKB, are shared between types and are
 * moved each time.
 */
namespace Rallato.Questionnaire
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	using Rallato.Questionnaire;

	/// <summary>
	/// The outcome is reported through DialogResult: OK is set only after SaveQuestion has
	/// returned, and Cancel is set by the Cancel button or the Escape key.
	/// </summary>
	public class QuestionSetupDialog : System.Windows.Forms.Form
	{
    /// <summary>
    /// The question being edited. It is read by SetupQuestion at load and written by
    /// PopulateQuestion on OK, always through QuestManager.
    /// </summary>
    private QuestionManager m_QuestionManager;
    /// <summary>
    /// True from construction until the first QuestionText_AfterEnterEditMode call, which uses it
    /// once to put the caret at the start.
    /// </summary>
    bool m_OnStartup;
    /// <summary>
    /// Starts true, so the first Click on either Yes/No radio button only clears this flag and
    /// leaves both buttons as they were; later clicks toggle them.
    /// </summary>
    bool m_DisableRadioButtonClick;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
    private Infragistics.Win.Misc.UltraLabel ultraLabel1;
    private Infragistics.Win.Misc.UltraLabel ultraLabel2;
    private Infragistics.Win.Misc.UltraButton OkButton;
    private Infragistics.Win.Misc.UltraButton CancelButton;
    /// <summary>
    /// Item order matters: row i stands for response type code i + 3, and the Display methods
    /// select rows 0 to 13 directly.
    /// </summary>
    private System.Windows.Forms.ListBox ResponseTypeListBox;
    private Infragistics.Win.Misc.UltraLabel ultraLabel3;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.TextBox textBox4;
    private System.Windows.Forms.TextBox textBox3;
    private System.Windows.Forms.TextBox textBox2;
    private System.Windows.Forms.TextBox textBox1;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label6;
    /// <summary>
    /// Number of lines for a Note response, limited in the designer to 1..20; SetupQuestion clamps
    /// the stored value into this range before assigning Value.
    /// </summary>
    private System.Windows.Forms.NumericUpDown numericUpDown1;
    /// <summary>
    /// Default answer for a Short Text response; the designer MaxLength of 15 matches the "up to 15
    /// characters" list text.
    /// </summary>
    private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor3;
    private System.Windows.Forms.RadioButton radioButton2;
    /// <summary>
    /// Nullable default for a Number response, with MaxValue 9999999; null means no default and is
    /// saved as an empty string.
    /// </summary>
    private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditor1;
    /// <summary>
    /// Sample checkbox for a Confirmation; checkBox1_CheckedChanged unchecks it whenever it becomes
    /// checked.
    /// </summary>
    private System.Windows.Forms.CheckBox checkBox1;
    private Infragistics.Win.Misc.UltraLabel ultraLabel4;
    private Infragistics.Win.Misc.UltraLabel ultraLabel5;
    private Infragistics.Win.Misc.UltraLabel ultraLabel6;
    private Infragistics.Win.Misc.UltraLabel ultraLabel7;
    /// <summary>
    /// "Default to Today" for a Date response. It starts checked in the designer and is stored in
    /// BoolResponse.
    /// </summary>
    private System.Windows.Forms.CheckBox checkBox2;
    private System.Windows.Forms.RadioButton radioButton1;
    /// <summary>
    /// Free-text amount box. ultraTextEditor4_ValueChanged reformats it after every change, and the
    /// Leave handler pads it to two decimals.
    /// </summary>
    private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor4;
    private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor ultraDateTimeEditor1;
    private System.Windows.Forms.TextBox QuestionText;
    /// <summary>
    /// Shared by the Note default text and the one-per-line choice list of both list types; only
    /// the type being saved keeps its text.
    /// </summary>
    private System.Windows.Forms.TextBox ResponseText;
    private System.Windows.Forms.ImageList imageList1;
    private System.Windows.Forms.Button SpellChecker1;
    private System.Windows.Forms.Button SpellChecker2;
    /// <summary>
    /// Hidden for the four text types and for Signature &amp; Date; response previews show it and
    /// place it through RelativeControlMove.
    /// </summary>
    private CheckBox requiredCKB;
    /// <summary>
    /// Only the Note preview shows this box, and only the Note case of PopulateQuestion saves it.
    /// </summary>
    private CheckBox piNoteCHK;
		
		/// <summary>
		/// The constructor assigns the manager through this property, and every later read and
		/// write goes through it.
		/// </summary>
		public QuestionManager QuestManager
		{
			get
			{
				return m_QuestionManager;
			}
			set
			{
				m_QuestionManager = value;
			}
		}
		
		/// <summary>
		/// Only sets the two flags and builds the controls; the controls are filled later, in the
		/// Load handler.
		/// </summary>
		public QuestionSetupDialog(QuestionManager questionManager)
		{
      m_OnStartup = true;
      QuestManager = questionManager;
      m_DisableRadioButtonClick = true;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

    /// <summary>
    /// Adds one entry per code, from body text to signature &amp; date, in the order the +3 mapping
    /// relies on, then selects the first. Inserting or reordering an entry shifts every later code
    /// and breaks the fixed rows in the Display methods. The tab characters only align the two
    /// columns.
    /// </summary>
    private void PopulateResponseTypeListBox()
    {
      ResponseTypeListBox.Items.Add("Body Text  \t\tAverage-size text, no response indicated");
      ResponseTypeListBox.Items.Add("Header Text\t\tLargest-size text, no response indicated");
      ResponseTypeListBox.Items.Add("Sub Header Text\t\tLarge-size text, no response indicated");
      ResponseTypeListBox.Items.Add("Condensed Text\t\tSmallest-size text, no response indicated");
      ResponseTypeListBox.Items.Add("Note Response\t\tProvides space to one or more lines");
      ResponseTypeListBox.Items.Add("Short Text Response\tProvides space for up to 15 characters");
      ResponseTypeListBox.Items.Add("Date Response\t\tProvides for a date to be selected or entered");
      ResponseTypeListBox.Items.Add("Yes or No Response\tProvides for \"Yes\" or \"No\" to be selected");
      ResponseTypeListBox.Items.Add("Number Response\t\tProvides for a number response");
      ResponseTypeListBox.Items.Add("Amount Response\t\tProvides for a number with 2 decimal places");
      ResponseTypeListBox.Items.Add("One Choice From List\tA list is setup for one item to be selected");
      ResponseTypeListBox.Items.Add("Checkbox List\t\tA checkbox list is setup for multiple selection");
      ResponseTypeListBox.Items.Add("Confirmation\t\tProvides for a paragraph of text to have a checkbox");
      ResponseTypeListBox.Items.Add("Signature & Date\t\tProvides a line for a signature with a date response");
      
      // Only makes sure some row is selected. Load then calls a Display method, which selects the
      // row for the real type. Setting SelectedIndex does not raise Click, so this line runs no
      // preview.
      ResponseTypeListBox.SelectedIndex = 0;

    }

    /// <summary>
    /// Copies a stored question into the controls. Load calls it only when ResponseType is nonzero,
    /// and before the preview positions anything. Types with no case here (the four text types and
    /// Signature &amp; Date) get only the question text and the required flag.
    /// </summary>
    private void SetupQuestion()
    {
      QuestionText.Text = QuestManager.QuestionDisplay;
      requiredCKB.Checked = QuestManager.IsRequired;
      // Cleared first, so only the Note case below can turn it on.
      piNoteCHK.Checked = false; // Pinote will NEVER be set from Questionnaire Setup. Only after questionnaire is completed

      switch (QuestManager.ResponseType)
      {
        case QuestionManager.ResponseTypes.NoteResponse:
          ResponseText.Text = QuestManager.StringResponse;

          // NumericUpDown throws ArgumentOutOfRangeException when Value is outside
          // Minimum..Maximum, so the stored count is clamped first and written back to the
          // manager. For example, 0 becomes 1 and 35 becomes 20.
          if ((decimal)QuestManager.NumberResponse < numericUpDown1.Minimum)
          {
            QuestManager.NumberResponse = (int)numericUpDown1.Minimum;
          }
          if ((decimal)QuestManager.NumberResponse > numericUpDown1.Maximum)
          {
            QuestManager.NumberResponse = (int)numericUpDown1.Maximum;
          }
          
          numericUpDown1.Value = (decimal)QuestManager.NumberResponse;
          piNoteCHK.Checked = QuestManager.IsUsedToUpdatePatientInfo;
          break;

        case QuestionManager.ResponseTypes.ShortStringResponse:
          ultraTextEditor3.Text = QuestManager.StringResponse;
          break;

        case QuestionManager.ResponseTypes.DateResponse:
          // Setting Checked can raise checkBox2_CheckedChanged, which also sets the editor; the
          // assignments below decide the final value either way.
          checkBox2.Checked = QuestManager.BoolResponse;
          if (QuestManager.BoolResponse)
          {
            ultraDateTimeEditor1.Value = DateTime.Now;
          }
          else
          {
            // DateTime.MinValue is the stored marker for "no default date" and is shown as an
            // empty editor.
            if (QuestManager.DateResponse == DateTime.MinValue)
            {
              ultraDateTimeEditor1.Value = null;
            }
            else
            {
              ultraDateTimeEditor1.Value = QuestManager.DateResponse;
            }
          }
          break;

        case QuestionManager.ResponseTypes.YesOrNoResponse:
          // Stored encoding: 1 is Yes and 0 is No. Any other value, such as the 2 that
          // PopulateQuestion writes, leaves both buttons clear.
          if (QuestManager.NumberResponse == 0)
          {
            radioButton1.Checked = false;
            radioButton2.Checked = true;
          }
          else if (QuestManager.NumberResponse == 1)
          {
            radioButton1.Checked = true;
            radioButton2.Checked = false;
          }
          else
          {
            radioButton1.Checked = false;
            radioButton2.Checked = false;
          }
          break;

        case QuestionManager.ResponseTypes.NumberResponse:
          // The number is stored as text with group separators. NumberStyles.Number accepts them,
          // so "1,234" parses back to 1234. Text that does not parse as an int leaves the editor
          // empty.
          if (QuestManager.StringResponse == "")
          {
            ultraNumericEditor1.Value = null;
          }
          else
          {
            try
            {
              ultraNumericEditor1.Value = 
                int.Parse(QuestManager.StringResponse, System.Globalization.NumberStyles.Number);
            }
            catch
            {
              ultraNumericEditor1.Value = null;
            }
          }
          break;

        case QuestionManager.ResponseTypes.AmountResponse:
          if (QuestManager.StringResponse == "")
          {
            ultraTextEditor4.Text = "";
          }
          else
          {
            // Shows the amount with exactly two decimals, so a stored "1234.5" appears as
            // "1,234.50" under a culture that groups with commas.
            decimal a =
              decimal.Parse(QuestManager.StringResponse, System.Globalization.NumberStyles.Number);
            ultraTextEditor4.Text = a.ToString("N2");
          }
          break;

        case QuestionManager.ResponseTypes.OneChoiceFromList:
          ResponseText.Text = QuestManager.StringResponse;
          break;

        case QuestionManager.ResponseTypes.CheckboxList:
          ResponseText.Text = QuestManager.StringResponse;
          break;

        case QuestionManager.ResponseTypes.Confirmation:
          // This assignment goes through checkBox1_CheckedChanged, which unchecks the box again if
          // true was loaded.
          checkBox1.Checked = QuestManager.BoolResponse;
          break;
      }
    }

    /// <summary>
    /// Writes the controls back into the manager. The type comes from the list selection, not the
    /// manager, so picking another row before OK changes the saved type. Every case sets
    /// QuestionDisplay, BoolResponse and ResponseType and clears the fields its type does not use.
    /// OkButton_Click calls it just before SaveQuestion.
    /// </summary>
    public void PopulateQuestion()
    {
      int t = ResponseTypeListBox.SelectedIndex + 3; // specific sequencing, note: (+3 starts at NumericConstants.ResponseTypes.BodyText;)

      // Set on every call, so each save carries the current time.
      QuestManager.VersionDate = DateTime.Now;

      // It will only reset the pinote to false for 'responses'...it is 
      //  considered "False" unless explicitly set within the respective case
      //  section, otherwise it is reset to false.
      QuestManager.IsUsedToUpdatePatientInfo = false; 
      // The default for every type. The text types and Signature & Date override it to false
      // because their previews never show requiredCKB.
      QuestManager.IsRequired = requiredCKB.Checked;

      switch (t)
      {
        case QuestionManager.ResponseTypes.BodyText:
          QuestManager.QuestionDisplay = QuestionText.Text;
          QuestManager.BoolResponse = false;
          QuestManager.StringResponse = "";
          QuestManager.NumberResponse = 0;
          QuestManager.ResponseType = (short)t;
          QuestManager.IsRequired = false;
          break;
        case QuestionManager.ResponseTypes.HeaderText:
          QuestManager.QuestionDisplay = QuestionText.Text;
          QuestManager.BoolResponse = false;
          QuestManager.StringResponse = "";
          QuestManager.NumberResponse = 0;
          QuestManager.ResponseType = (short)t;
          QuestManager.IsRequired = false;
          break;
        case QuestionManager.ResponseTypes.SubHeaderText:
          QuestManager.QuestionDisplay = QuestionText.Text;
          QuestManager.BoolResponse = false;
          QuestManager.StringResponse = "";
          QuestManager.NumberResponse = 0;
          QuestManager.ResponseType = (short)t;
          QuestManager.IsRequired = false;
          break;
        case QuestionManager.ResponseTypes.CondensedText:
          QuestManager.QuestionDisplay = QuestionText.Text;
          QuestManager.BoolResponse = false;
          QuestManager.StringResponse = "";
          QuestManager.NumberResponse = 0;
          QuestManager.ResponseType = (short)t;
          QuestManager.IsRequired = false;
          break;
        case QuestionManager.ResponseTypes.NoteResponse:
          QuestManager.QuestionDisplay = QuestionText.Text;
          QuestManager.BoolResponse = false;
          QuestManager.StringResponse = ResponseText.Text;
          QuestManager.NumberResponse = (int)numericUpDown1.Value;
          QuestManager.ResponseType = (short)t;
          QuestManager.IsRequired = requiredCKB.Checked;
          // The only place where the patient-info flag can be saved as true.
          QuestManager.IsUsedToUpdatePatientInfo = piNoteCHK.Checked;
          break;
        case QuestionManager.ResponseTypes.ShortStringResponse:
          QuestManager.QuestionDisplay = QuestionText.Text;
          QuestManager.BoolResponse = false;
          QuestManager.StringResponse = ultraTextEditor3.Text;
          QuestManager.NumberResponse = 0;
          QuestManager.ResponseType = (short)t;
          break;
        case QuestionManager.ResponseTypes.DateResponse:
          QuestManager.QuestionDisplay = QuestionText.Text;
          QuestManager.BoolResponse = checkBox2.Checked;
          // A null editor value is saved as empty text plus DateTime.MinValue, the same marker
          // SetupQuestion reads back as "no date".
          if (ultraDateTimeEditor1.Value == null)
          {
            QuestManager.StringResponse = "";
            QuestManager.DateResponse = DateTime.MinValue;
          }
          else
          {
            // Keeps both the text form and the typed DateTime of the chosen default.
            QuestManager.StringResponse = ultraDateTimeEditor1.Value.ToString();
            QuestManager.DateResponse = (DateTime)ultraDateTimeEditor1.Value;
          }

          QuestManager.NumberResponse = 0;
          QuestManager.ResponseType = (short)t;
          break;
        case QuestionManager.ResponseTypes.YesOrNoResponse:

          QuestManager.QuestionDisplay = QuestionText.Text;
          QuestManager.BoolResponse = false;
          QuestManager.StringResponse = "";
          QuestManager.ResponseType = (short)t;

          // Neither button selected is saved as 2, which SetupQuestion maps back to both clear.
          if (radioButton1.Checked)
          {
            QuestManager.NumberResponse = 1;
          }
          else if (radioButton2.Checked)
          {
            QuestManager.NumberResponse = 0;
          }
          else
          {
            QuestManager.NumberResponse = 2;
          }
          break;
        case QuestionManager.ResponseTypes.NumberResponse:
          QuestManager.QuestionDisplay = QuestionText.Text;
          QuestManager.BoolResponse = false;
          QuestManager.ResponseType = (short)t;
          if (ultraNumericEditor1.Value == null)
          {
            QuestManager.StringResponse = "";
          }
          else
          {
            // "N0" adds group separators, so 1234567 is saved as "1,234,567" under comma grouping;
            // SetupQuestion parses this form back.
            int i = (int) ultraNumericEditor1.Value;
            QuestManager.StringResponse = i.ToString("N0");
          }
          break;
        case QuestionManager.ResponseTypes.AmountResponse:
          QuestManager.QuestionDisplay = QuestionText.Text;
          QuestManager.BoolResponse = false;
          QuestManager.ResponseType = (short)t;
          // The text was already normalised while typing and on Leave. Text that still fails to
          // parse is saved as "0.00".
          if (ultraTextEditor4.Text == "")
          {
            QuestManager.StringResponse = "";
          }
          else
          {
            decimal h = 0;
            try
            {
              h = decimal.Parse(
              ultraTextEditor4.Text,
              System.Globalization.NumberStyles.Number);
            }
            catch
            {
              h = 0;
            }
            QuestManager.StringResponse = h.ToString("N2");
          }
          break;
        case QuestionManager.ResponseTypes.OneChoiceFromList:
          QuestManager.QuestionDisplay = QuestionText.Text;
          QuestManager.BoolResponse = false;
          QuestManager.StringResponse = ResponseText.Text;
          QuestManager.NumberResponse = 0;
          QuestManager.ResponseType = (short)t;
          break;
        case QuestionManager.ResponseTypes.CheckboxList:
          QuestManager.QuestionDisplay = QuestionText.Text;
          QuestManager.BoolResponse = false;
          QuestManager.StringResponse = ResponseText.Text;
          QuestManager.NumberResponse = 0;
          QuestManager.ResponseType = (short)t;
          break;
        case QuestionManager.ResponseTypes.Confirmation:
          QuestManager.QuestionDisplay = QuestionText.Text;
          QuestManager.BoolResponse = checkBox1.Checked;
          QuestManager.StringResponse = "";
          QuestManager.NumberResponse = 0;
          QuestManager.ResponseType = (short)t;
          break;
        // Signature & Date stores no response, and required is forced off, as for the text types.
        case QuestionManager.ResponseTypes.SignatureAndDate:
          QuestManager.QuestionDisplay = QuestionText.Text;
          QuestManager.BoolResponse = false;
          QuestManager.StringResponse = "";
          QuestManager.NumberResponse = 0;
          QuestManager.ResponseType = (short)t;
          QuestManager.IsRequired = false;
          break;
      }

    }

		/// <summary>
		/// Closes with Cancel and writes nothing into the manager.
		/// </summary>
		private void CancelButton_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Validates first, then runs PopulateQuestion and SaveQuestion in that order. An early
		/// return leaves the dialog open, with focus on the field that needs input.
		/// </summary>
		private void OkButton_Click(object sender, System.EventArgs e)
		{
      // Uses the same index + 3 mapping as PopulateQuestion, so the checks apply to the type that
      // will be saved.
      int responseType = ResponseTypeListBox.SelectedIndex + 3;
      
      if (QuestionText.Text == "")
      {
        // Empty question text is allowed after confirmation. Button2 makes No the default, so
        // pressing Enter keeps the dialog open.
        DialogResult dr = MessageBox.Show("There is no Question Text entered for the question.\n\nContinue?", "Questionnaire Setup",
          MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
        if (dr == DialogResult.No)
        {
          QuestionText.Focus();
          return;
        }
      }

      // Only the two list types need ResponseText; an empty Note default is accepted.
      if (ResponseText.Text == "")
      {
        if (responseType == QuestionManager.ResponseTypes.OneChoiceFromList
          || responseType == QuestionManager.ResponseTypes.CheckboxList)
        {
          MessageBox.Show("A Response List must be entered for the question.", "Questionnaire Setup",
            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
          ResponseText.Focus();
          return;
        }

      }
      
      PopulateQuestion();
      
      // Runs after all fields are written. If it throws, DialogResult is not set and the dialog
      // stays open.
      QuestManager.SaveQuestion();
      
			DialogResult = DialogResult.OK;
			Close();
		}

    /// <summary>
    /// Every click reruns the preview for the selected row, even when the row has not changed.
    /// </summary>
    private void ResponseTypeListBox_Click(object sender, System.EventArgs e)
    {
      DisplayQuestionExample(ResponseTypeListBox.SelectedIndex + 3);
    }

    /// <summary>
    /// Maps a type code to its preview method. displayPoint sits just under QuestionText: with the
    /// designer location (13, 253) and height 131 it is (13, 384), so OK and Cancel land at Y 589.
    /// Codes that match no case get the body text preview, which also selects row 0.
    /// </summary>
    private void DisplayQuestionExample(int type)
    {

      // Setup display coordinates
      Point displayPoint = new Point(0, 0);
      Point p = QuestionText.Location;
      displayPoint.X = p.X;
      displayPoint.Y = QuestionText.Location.Y + QuestionText.Height;
      switch (type)
      {
        case QuestionManager.ResponseTypes.BodyText:
          DisplayBodyText(displayPoint);
          break;
        case QuestionManager.ResponseTypes.HeaderText:
          DisplayHeaderText(displayPoint);
          break;
        case QuestionManager.ResponseTypes.SubHeaderText:
          DisplaySubHeaderText(displayPoint);
          break;
        case QuestionManager.ResponseTypes.CondensedText:
          DisplayCondensedText(displayPoint);
          break;
        case QuestionManager.ResponseTypes.NoteResponse:
          DisplayNoteResponse(displayPoint);
          break;
        case QuestionManager.ResponseTypes.ShortStringResponse:
          DisplayShortTextResponse(displayPoint);
          break;
        case QuestionManager.ResponseTypes.DateResponse:
          DisplayDateResponse(displayPoint);
          break;
        case QuestionManager.ResponseTypes.YesOrNoResponse:
          DisplayYesOrNoResponse(displayPoint);
          break;
        case QuestionManager.ResponseTypes.NumberResponse:
          DisplayNumberResponse(displayPoint);
          break;
        case QuestionManager.ResponseTypes.AmountResponse:
          DisplayAmountResponse(displayPoint);
          break;
        case QuestionManager.ResponseTypes.OneChoiceFromList:
          DisplayOneChoiceFromList(displayPoint);
          break;
        case QuestionManager.ResponseTypes.CheckboxList:
          DisplayCheckboxList(displayPoint);
          break;
        case QuestionManager.ResponseTypes.Confirmation:
          DisplayConfirmation(displayPoint);
          break;
        case QuestionManager.ResponseTypes.SignatureAndDate:
          DisplaySignatureAndDate(displayPoint);
          break;
        default:
          DisplayBodyText(displayPoint);
          break;

      }
    }

    /// <summary>
    /// Preview shared in form by the four text types: panel1 shows the sample text sizes.
    /// requiredCKB stays hidden because HideBodyText hid it.
    /// </summary>
    private void DisplayBodyText(Point displayPoint)
    {
      HideCustomControls();

      // Keeps the list in step when Load calls this with a stored type. In each Display method the
      // row is the type code minus 3.
      ResponseTypeListBox.SelectedIndex = 0;
      ResponseTypeListBox.Refresh();

      textBox1.Show();
      textBox2.Show();
      textBox3.Show();
      textBox4.Show();
      label1.Show();
      label2.Show();
      label3.Show();
      label4.Show();
      ultraLabel3.Show();
      panel1.Show();

      // Every preview puts OK and Cancel at the same X positions, 205 pixels below QuestionText,
      // so each type's controls must fit inside that band.
      OkButton.Location = new Point(275, displayPoint.Y + 205);
      OkButton.Show();
      CancelButton.Location = new Point(380, displayPoint.Y + 205);
      CancelButton.Show();

      QuestionText.Focus();
      QuestionText.Select(0, 0);

    }

    private void DisplayHeaderText(Point displayPoint)
    {
      HideCustomControls();

      ResponseTypeListBox.SelectedIndex = 1;
      ResponseTypeListBox.Refresh();

      textBox1.Show();
      textBox2.Show();
      textBox3.Show();
      textBox4.Show();
      label1.Show();
      label2.Show();
      label3.Show();
      label4.Show();
      ultraLabel3.Show();
      panel1.Show();

      OkButton.Location = new Point(275, displayPoint.Y + 205);
      OkButton.Show();
      CancelButton.Location = new Point(380, displayPoint.Y + 205);
      CancelButton.Show();

      QuestionText.Focus();
      QuestionText.Select(0, 0);

    }

    private void DisplaySubHeaderText(Point displayPoint)
    {
      HideCustomControls();

      ResponseTypeListBox.SelectedIndex = 2;
      ResponseTypeListBox.Refresh();

      textBox1.Show();
      textBox2.Show();
      textBox3.Show();
      textBox4.Show();
      label1.Show();
      label2.Show();
      label3.Show();
      label4.Show();
      ultraLabel3.Show();
      panel1.Show();

      OkButton.Location = new Point(275, displayPoint.Y + 205);
      OkButton.Show();
      CancelButton.Location = new Point(380, displayPoint.Y + 205);
      CancelButton.Show();

      QuestionText.Focus();
      QuestionText.Select(0, 0);

    }

    private void DisplayCondensedText(Point displayPoint)
    {
      HideCustomControls();

      ResponseTypeListBox.SelectedIndex = 3;
      ResponseTypeListBox.Refresh();

      textBox1.Show();
      textBox2.Show();
      textBox3.Show();
      textBox4.Show();
      label1.Show();
      label2.Show();
      label3.Show();
      label4.Show();
      ultraLabel3.Show();
      panel1.Show();

      OkButton.Location = new Point(275, displayPoint.Y + 205);
      OkButton.Show();
      CancelButton.Location = new Point(380, displayPoint.Y + 205);
      CancelButton.Show();

      QuestionText.Focus();
      QuestionText.Select(0, 0);

    }

    /// <summary>
    /// Shows the default text in ResponseText, the line count in numericUpDown1, and the
    /// patient-info and required checkboxes stacked below. SpellChecker2 is shown so ResponseText
    /// can be checked.
    /// </summary>
    private void DisplayNoteResponse(Point displayPoint)
    {
      HideCustomControls();

      ResponseTypeListBox.SelectedIndex = 4;
      ResponseTypeListBox.Refresh();

      SpellChecker2.Show();

      label5.Location = new Point(14, displayPoint.Y + 5);
      label5.Show();

      ResponseText.Location = new Point(14, displayPoint.Y + 25);
      ResponseText.Show();

      label6.Location = new Point(14, displayPoint.Y + 160);
      label6.Show();

      // The X position follows the label width: with the designer width of 168, the spinner sits
      // at X 188.
      numericUpDown1.Location = new Point(label6.Size.Width + 20, displayPoint.Y + 160);
      numericUpDown1.Show();

      OkButton.Location = new Point(275, displayPoint.Y + 205);
      OkButton.Show();
      CancelButton.Location = new Point(380, displayPoint.Y + 205);
      CancelButton.Show();

      QuestionText.Focus();
      QuestionText.Select(0, 0);

      // Order matters: requiredCKB is placed from piNoteCHK's new position, which this line sets.
      // With displayPoint (13, 384), label6 is at Y 544 with height 13, so piNoteCHK goes to (18,
      // 567).
      RelativeControlMove( piNoteCHK, displayPoint.X, label6.Location.Y + label6.Height);
      RelativeControlMove( requiredCKB, displayPoint.X, (piNoteCHK.Location.Y + piNoteCHK.Height) -5);
    }

    private void DisplayShortTextResponse(Point displayPoint)
    {
      HideCustomControls();

      ResponseTypeListBox.SelectedIndex = 5;
      ResponseTypeListBox.Refresh();

      label5.Location = new Point(14, displayPoint.Y + 10);
      label5.Show();

      ultraTextEditor3.Location = new Point(label5.Size.Width + 20, displayPoint.Y + 8);
      ultraTextEditor3.Show();

      OkButton.Location = new Point(275, displayPoint.Y + 205);
      OkButton.Show();
      CancelButton.Location = new Point(380, displayPoint.Y + 205);
      CancelButton.Show();

      QuestionText.Focus();
      QuestionText.Select(0, 0);

      RelativeControlMove(requiredCKB, displayPoint.X, label5.Location.Y + label5.Height);

    }

    private void DisplayDateResponse(Point displayPoint)
    {
      HideCustomControls();

      ResponseTypeListBox.SelectedIndex = 6;
      ResponseTypeListBox.Refresh();

      label5.Location = new Point(14, displayPoint.Y + 10);
      label5.Show();

      // Refreshes the "today" default to the moment of the preview.
      if (checkBox2.Checked)
        ultraDateTimeEditor1.Value = DateTime.Now;

      ultraDateTimeEditor1.Location = new Point(label5.Size.Width + 20, displayPoint.Y + 8);
      ultraDateTimeEditor1.Show();

      checkBox2.Location = new Point(label5.Size.Width + 20, displayPoint.Y + 40);
      checkBox2.Show();

      OkButton.Location = new Point(275, displayPoint.Y + 205);
      OkButton.Show();
      CancelButton.Location = new Point(380, displayPoint.Y + 205);
      CancelButton.Show();

      QuestionText.Focus();
      QuestionText.Select(0, 0);

      RelativeControlMove(requiredCKB, displayPoint.X + 2, checkBox2.Location.Y +checkBox2.Height);

    }

    private void DisplayYesOrNoResponse(Point displayPoint)
    {
      HideCustomControls();

      ResponseTypeListBox.SelectedIndex = 7;
      ResponseTypeListBox.Refresh();

      label5.Location = new Point(14, displayPoint.Y + 10);
      label5.Show();

      // Yes and No share label5's row, with No placed 50 pixels to the right of Yes.
      radioButton1.Location = new Point(label5.Size.Width + 20, displayPoint.Y + 10);
      radioButton1.Show();

      radioButton2.Location = new Point(label5.Size.Width + 70, displayPoint.Y + 10);
      radioButton2.Show();

      OkButton.Location = new Point(275, displayPoint.Y + 205);
      OkButton.Show();
      CancelButton.Location = new Point(380, displayPoint.Y + 205);
      CancelButton.Show();

      QuestionText.Focus();
      QuestionText.Select(0, 0);

      RelativeControlMove(requiredCKB, displayPoint.X, label5.Location.Y + label5.Height);
    }

    private void DisplayNumberResponse(Point displayPoint)
    {
      HideCustomControls();

      ResponseTypeListBox.SelectedIndex = 8;
      ResponseTypeListBox.Refresh();

      label5.Location = new Point(14, displayPoint.Y + 10);
      label5.Show();

      ultraNumericEditor1.Location = new Point(label5.Size.Width + 20, displayPoint.Y + 8);
      ultraNumericEditor1.Show();

      OkButton.Location = new Point(275, displayPoint.Y + 205);
      OkButton.Show();
      CancelButton.Location = new Point(380, displayPoint.Y + 205);
      CancelButton.Show();

      QuestionText.Focus();
      QuestionText.Select(0, 0);

      RelativeControlMove(requiredCKB, displayPoint.X, label5.Location.Y + label5.Height);

    }

    private void DisplayAmountResponse(Point displayPoint)
    {
      HideCustomControls();

      ResponseTypeListBox.SelectedIndex = 9;
      ResponseTypeListBox.Refresh();

      label5.Location = new Point(14, displayPoint.Y + 10);
      label5.Show();

      ultraTextEditor4.Location = new Point(label5.Size.Width + 20, displayPoint.Y + 8);
      ultraTextEditor4.Show();

      OkButton.Location = new Point(275, displayPoint.Y + 205);
      OkButton.Show();
      CancelButton.Location = new Point(380, displayPoint.Y + 205);
      CancelButton.Show();

      QuestionText.Focus();
      QuestionText.Select(0, 0);

      RelativeControlMove(requiredCKB, displayPoint.X, label5.Location.Y + label5.Height);
    }

    /// <summary>
    /// The list preview uses ultraLabel4 as the caption above ResponseText and shows SpellChecker2
    /// for that box.
    /// </summary>
    private void DisplayOneChoiceFromList(Point displayPoint)
    {
      HideCustomControls();

      ResponseTypeListBox.SelectedIndex = 10;
      ResponseTypeListBox.Refresh();

      SpellChecker2.Show();

      ultraLabel4.Location = new Point(14, displayPoint.Y + 5);
      ultraLabel4.Show();

      ResponseText.Location = new Point(14, displayPoint.Y + 25);
      ResponseText.Show();

      OkButton.Location = new Point(275, displayPoint.Y + 205);
      OkButton.Show();
      CancelButton.Location = new Point(380, displayPoint.Y + 205);
      CancelButton.Show();

      QuestionText.Focus();
      QuestionText.Select(0, 0);

      RelativeControlMove(requiredCKB, displayPoint.X, ResponseText.Location.Y + ResponseText.Height);
    }

    private void DisplayCheckboxList(Point displayPoint)
    {
      HideCustomControls();

      ResponseTypeListBox.SelectedIndex = 11;
      ResponseTypeListBox.Refresh();

      SpellChecker2.Show();

      ultraLabel4.Location = new Point(14, displayPoint.Y + 5);
      ultraLabel4.Show();

      ResponseText.Location = new Point(14, displayPoint.Y + 25);
      ResponseText.Show();

      OkButton.Location = new Point(275, displayPoint.Y + 205);
      OkButton.Show();
      CancelButton.Location = new Point(380, displayPoint.Y + 205);
      CancelButton.Show();

      QuestionText.Focus();
      QuestionText.Select(0, 0);
      RelativeControlMove(requiredCKB, displayPoint.X, ResponseText.Location.Y + ResponseText.Height);
    }

    private void DisplayConfirmation(Point displayPoint)
    {
      HideCustomControls();

      ResponseTypeListBox.SelectedIndex = 12;
      ResponseTypeListBox.Refresh();

      ultraLabel3.Location = new Point(14, displayPoint.Y + 5);
      ultraLabel3.Show();

      checkBox1.Location = new Point(14, displayPoint.Y + 25);
      checkBox1.Show();

      OkButton.Location = new Point(275, displayPoint.Y + 205);
      OkButton.Show();
      CancelButton.Location = new Point(380, displayPoint.Y + 205);
      CancelButton.Show();

      QuestionText.Focus();
      QuestionText.Select(0, 0);

      // Uses QuestionText.Location.X, which is the same value as displayPoint.X.
      RelativeControlMove(requiredCKB, QuestionText.Location.X,  checkBox1.Location.Y +checkBox1.Height);
    }

    /// <summary>
    /// Shows only static sample labels; requiredCKB stays hidden, matching the forced false in
    /// PopulateQuestion.
    /// </summary>
    private void DisplaySignatureAndDate(Point displayPoint)
    {
      HideCustomControls();

      ResponseTypeListBox.SelectedIndex = 13;
      ResponseTypeListBox.Refresh();

      ultraLabel5.Location = new Point(14, displayPoint.Y + 5);
      ultraLabel5.Show();

      ultraLabel6.Location = new Point(14, displayPoint.Y + 45);
      ultraLabel6.Show();

      ultraLabel7.Location = new Point(300, displayPoint.Y + 45);
      ultraLabel7.Show();

      OkButton.Location = new Point(275, displayPoint.Y + 205);
      OkButton.Show();
      CancelButton.Location = new Point(380, displayPoint.Y + 205);
      CancelButton.Show();

      QuestionText.Focus();
      QuestionText.Select(0, 0);
    }

    /// <summary>
    /// Places the control 5 pixels right of and 10 pixels below the given point, then shows it.
    /// Every caller passes the bottom edge of the control above, so the 10 is the vertical gap.
    /// </summary>
    private void RelativeControlMove(Control control, int x, int y)
    {
      control.Location = new Point(x + 5, y + 10);
      control.Show();
    }

    /// <summary>
    /// Hides every control that any preview uses, before the calling Display method shows one set.
    /// label5, ResponseText, ultraLabel3 and requiredCKB are hidden by more than one helper. A
    /// control added to a preview must also be hidden here, or it stays visible after the type
    /// changes.
    /// </summary>
    private void HideCustomControls()
    {
      HideBodyText();
      HideNoteResponse();
      HideShortTextResponse();
      HideDateResponse();
      HideYesOrNoResponse();
      HideNumberResponse();
      HideAmountResponse();
      HideOneChoiceFromList();
      HideCheckboxList();
      HideConfirmation();
      HideSignatureAndDate();
      
      // Only the Note and list previews show it again.
      SpellChecker2.Hide();
    }

    private void HideBodyText()
    {
      textBox1.Hide();
      textBox2.Hide();
      textBox3.Hide();
      textBox4.Hide();
      label1.Hide();
      label2.Hide();
      label3.Hide();
      label4.Hide();
      ultraLabel3.Hide();
      panel1.Hide();

      // Because requiredCKB is hidden here, a preview that wants it must show it through
      // RelativeControlMove after HideCustomControls.
      requiredCKB.Hide();
    }

    private void HideNoteResponse()
    {
      ResponseText.Hide();
      label5.Hide();
      label6.Hide();
      numericUpDown1.Hide();

      piNoteCHK.Hide();
    }

    private void HideShortTextResponse()
    {
      label5.Hide();
      ultraTextEditor3.Hide();
    }

    private void HideDateResponse()
    {
      label5.Hide();
      ultraDateTimeEditor1.Hide();
      checkBox2.Hide();
    }

    private void HideYesOrNoResponse()
    {
      label5.Hide();
      ultraTextEditor3.Hide();
      radioButton1.Hide();
      radioButton2.Hide();
    }

    private void HideNumberResponse()
    {
      label5.Hide();
      ultraNumericEditor1.Hide();
    }

    private void HideAmountResponse()
    {
      label5.Hide();
      ultraTextEditor4.Hide();
    }

    private void HideOneChoiceFromList()
    {
      ultraLabel4.Hide();
      ResponseText.Hide();
    }

    private void HideCheckboxList()
    {
      ultraLabel4.Hide();
      ResponseText.Hide();
    }

    private void HideConfirmation()
    {
      ultraLabel3.Hide();
      checkBox1.Hide();
    }

    private void HideSignatureAndDate()
    {
      ultraLabel5.Hide();
      ultraLabel6.Hide();
      ultraLabel7.Hide();

      requiredCKB.Hide();
    }

    /// <summary>
    /// Makes the confirmation checkbox a sample that cannot stay checked. Unchecking raises this
    /// handler once more; that second call finds it unchecked and only sets focus.
    /// </summary>
    private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
    {
      if (checkBox1.Checked)
      {
        checkBox1.Checked = false;
      }
      checkBox1.Focus();
    }

    /// <summary>
    /// AutoCheck is false on both buttons, so only these handlers change them. Clicking the
    /// selected button clears it and leaves neither selected (saved as 2). Clicking the other
    /// button selects it and clears its partner.
    /// </summary>
    private void radioButton2_Click(object sender, EventArgs e)
    {
      if (m_DisableRadioButtonClick == false)
      {
        if (radioButton2.Checked == true)
        {
          radioButton2.Checked = false;
        }
        else
        {
          radioButton2.Checked = true;
          radioButton1.Checked = false;
        }
      }
      else
      {
        m_DisableRadioButtonClick = false;
      }
    }

    private void radioButton1_Click(object sender, EventArgs e)
    {
      if (m_DisableRadioButtonClick == false)
      {

        if (radioButton1.Checked == true)
        {
          radioButton1.Checked = false;
        }
        else
        {
          radioButton1.Checked = true;
          radioButton2.Checked = false;
        }
      }
      else
      {
        m_DisableRadioButtonClick = false;
      }

    }

    /// <summary>
    /// KeyPreview is true, so the form sees Escape before the focused child does and cancels like
    /// the Cancel button. ControlBox is false, so these and OK are the only ways to close.
    /// </summary>
    private void QuestionSetupDialog_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Escape)
      {
        DialogResult = DialogResult.Cancel;
        Close();
      }

    }

    /// <summary>
    /// Checked fills the editor with the current time; unchecked empties it, dropping any date the
    /// user entered.
    /// </summary>
    private void checkBox2_CheckedChanged(object sender, EventArgs e)
    {
      if (checkBox2.Checked == true)
      {
        ultraDateTimeEditor1.Value = DateTime.Now;
      }
      else
      {
        ultraDateTimeEditor1.Value = null;
      }

    }

    /// <summary>
    /// Runs once, before the form is first shown. A ResponseType of 0 is treated as a new question:
    /// type code 10 is previewed and the question text is cleared. Otherwise SetupQuestion fills
    /// the controls first, and the stored type then selects the list row and the preview.
    /// </summary>
    private void QuestionSetupDialog_Load(object sender, EventArgs e)
    {

      PopulateResponseTypeListBox();

      ultraNumericEditor1.Value = "";

      if (QuestManager.ResponseType == 0)
      {
        DisplayQuestionExample(10);
        QuestionText.Text = "";
      }
      else
      {
        SetupQuestion();
        DisplayQuestionExample(QuestManager.ResponseType);
        QuestionText.Text = QuestManager.QuestionDisplay;
      }
      QuestionText.Focus(); 
      QuestionText.Select(0, 0);			// The cursor should sit at the very top left of the text; due to 
                        //   word wrap this is line 0, i.e. the "0" in (0, 0), the starting position
    }

    /// <summary>
    /// The last text that ultraTextEditor4_ValueChanged accepted. Rejected edits are restored to
    /// it, and clearing the box resets it.
    /// </summary>
    string m_LastValidAmount = "";
    /// <summary>
    /// Reformats the amount after every edit. Setting Text here raises ValueChanged again, and the
    /// new text parses to the same value, so the second pass leaves it as is. Trace: "1234" becomes
    /// "1,234"; "1,234." is kept unchanged; "1,234.5" is formatted N1; "1,234.56" is formatted N2;
    /// a third decimal, unparsable text or a value above 9,999,999.99 restores the last valid text.
    /// </summary>
    private void ultraTextEditor4_ValueChanged(object sender, EventArgs e)
    {
      //Const
      const string DECIMALPOINT = ".";
      const decimal MAXAMOUNT = 9999999.99m;
      
      if (ultraTextEditor4.Text == "")
      {
        m_LastValidAmount = "";
        return;
      }

      // A lone point is let through so the user can start typing an amount such as ".5".
      if (ultraTextEditor4.Text == DECIMALPOINT)
      {
        return;
      }
      
      decimal k = 0;
      try
      {
        k = decimal.Parse(ultraTextEditor4.Text, System.Globalization.NumberStyles.Number);
      }
      catch
      {
        // Restores the last accepted text and puts the caret at its end, so the user keeps typing
        // from there.
        ultraTextEditor4.Text = m_LastValidAmount;
        ultraTextEditor4.Select(ultraTextEditor4.Text.Length, 0);
        ultraTextEditor4.Focus();
        return;
      }

      if (k.CompareTo(MAXAMOUNT) > 0)
      {
        ultraTextEditor4.Text = m_LastValidAmount;
        ultraTextEditor4.Select(ultraTextEditor4.Text.Length, 0);
        ultraTextEditor4.Focus();
        return;
      }
      else
      {
        // The number of digits after the point is Length - i - 1. The checks compare Length - i,
        // so 2 means one decimal and 3 means two.
        int i = ultraTextEditor4.Text.IndexOf(DECIMALPOINT);
        if ( i >= 0 )
        {
          if (ultraTextEditor4.Text.Length - i == 2)
          {
            ultraTextEditor4.Text = k.ToString("N1");
          } 
          else if (ultraTextEditor4.Text.Length - i == 3)
          {
            ultraTextEditor4.Text = k.ToString("N2");
          }
          else if (ultraTextEditor4.Text.Length - i > 3)
          {
            ultraTextEditor4.Text = m_LastValidAmount;
          }
        }
        else
        {
          ultraTextEditor4.Text = k.ToString("N0");
        }
        
        m_LastValidAmount = ultraTextEditor4.Text;
        ultraTextEditor4.Select(ultraTextEditor4.Text.Length, 0);
      }
    }

    /// <summary>
    /// Only the first call acts: it puts the caret at the start and then clears m_OnStartup.
    /// </summary>
    private void QuestionText_AfterEnterEditMode(object sender, EventArgs e)
    {
      if (m_OnStartup)
      {
        QuestionText.Select(0, 0);
        m_OnStartup = false;        
      }
    }

    /// <summary>
    /// After a key is released, pulls Value back to Maximum if it is higher, then repaints.
    /// </summary>
    private void numericUpDown1_KeyUp(object sender, KeyEventArgs e)
    {
      if (numericUpDown1.Value > numericUpDown1.Maximum)
      {
        numericUpDown1.Value = numericUpDown1.Maximum;
      }
      numericUpDown1.Refresh();
    }

    /// <summary>
    /// Pads a valid amount to two decimals when focus leaves, so "5" becomes "5.00". Text that does
    /// not parse is left as typed.
    /// </summary>
    private void ultraTextEditor4_Leave(object sender, EventArgs e)
    {
      if (ultraTextEditor4.Text != "")
      {
        decimal k;
        if (decimal.TryParse(ultraTextEditor4.Text, System.Globalization.NumberStyles.Number,
              System.Globalization.NumberFormatInfo.CurrentInfo, out k))
        {
          ultraTextEditor4.Text = k.ToString("N2");
        }
      }
    }

    /// <summary>
    /// Runs the shared spell checker on QuestionText, passing the form's handle and the text box's
    /// handle.
    /// </summary>
    private void SpellChecker1_Click_1(object sender, EventArgs e)
    {
      Rallato.Shared.Nondb.SpellCheckerFuncs.CheckControlText(this.Handle, QuestionText.Handle);
    }

    /// <summary>
    /// Same as SpellChecker1, but for ResponseText, whose button shows only in the Note and list
    /// previews.
    /// </summary>
    private void SpellChecker2_Click_1(object sender, EventArgs e)
    {
      Rallato.Shared.Nondb.SpellCheckerFuncs.CheckControlText(this.Handle, ResponseText.Handle);
    }

    /// <summary>
    /// The tooltip text comes from the shared helper and is set each time the pointer hovers.
    /// </summary>
    private void SpellChecker1_MouseHover(object sender, EventArgs e)
    {
      Rallato.Shared.Nondb.SpellCheckerFuncs.SetBtnToolTip(SpellChecker1);
    }

    private void SpellChecker2_MouseHover(object sender, EventArgs e)
    {
      Rallato.Shared.Nondb.SpellCheckerFuncs.SetBtnToolTip(SpellChecker2);
    }

    /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components holds the ImageList. Container resources are released only on an explicit
			// Dispose; the base class runs in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      this.components = new System.ComponentModel.Container();
      Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuestionSetupDialog));
      this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
      this.OkButton = new Infragistics.Win.Misc.UltraButton();
      this.CancelButton = new Infragistics.Win.Misc.UltraButton();
      this.ResponseTypeListBox = new System.Windows.Forms.ListBox();
      this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
      this.panel1 = new System.Windows.Forms.Panel();
      this.label4 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.textBox4 = new System.Windows.Forms.TextBox();
      this.textBox3 = new System.Windows.Forms.TextBox();
      this.textBox2 = new System.Windows.Forms.TextBox();
      this.textBox1 = new System.Windows.Forms.TextBox();
      this.label5 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
      this.ultraTextEditor3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.radioButton1 = new System.Windows.Forms.RadioButton();
      this.radioButton2 = new System.Windows.Forms.RadioButton();
      this.ultraNumericEditor1 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
      this.checkBox1 = new System.Windows.Forms.CheckBox();
      this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
      this.checkBox2 = new System.Windows.Forms.CheckBox();
      this.ultraTextEditor4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.ultraDateTimeEditor1 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
      this.QuestionText = new System.Windows.Forms.TextBox();
      this.ResponseText = new System.Windows.Forms.TextBox();
      this.imageList1 = new System.Windows.Forms.ImageList(this.components);
      this.SpellChecker2 = new System.Windows.Forms.Button();
      this.SpellChecker1 = new System.Windows.Forms.Button();
      this.requiredCKB = new System.Windows.Forms.CheckBox();
      this.piNoteCHK = new System.Windows.Forms.CheckBox();
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditor1)).BeginInit();
      this.SuspendLayout();
      // 
      // ultraLabel1
      // 
      this.ultraLabel1.Location = new System.Drawing.Point(13, 13);
      this.ultraLabel1.Name = "ultraLabel1";
      this.ultraLabel1.Size = new System.Drawing.Size(242, 23);
      this.ultraLabel1.TabIndex = 22;
      this.ultraLabel1.Text = "Response &Type (choose one of the following);";
      // 
      // ultraLabel2
      // 
      this.ultraLabel2.Location = new System.Drawing.Point(13, 231);
      this.ultraLabel2.Name = "ultraLabel2";
      this.ultraLabel2.Size = new System.Drawing.Size(100, 17);
      this.ultraLabel2.TabIndex = 1;
      this.ultraLabel2.Text = "&Question Text:";
      // 
      // OkButton
      // 
      this.OkButton.Location = new System.Drawing.Point(164, 867);
      this.OkButton.Name = "OkButton";
      this.OkButton.Size = new System.Drawing.Size(75, 23);
      this.OkButton.TabIndex = 20;
      this.OkButton.Text = "OK";
      this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
      // 
      // CancelButton
      // 
      this.CancelButton.Location = new System.Drawing.Point(245, 867);
      this.CancelButton.Name = "CancelButton";
      this.CancelButton.Size = new System.Drawing.Size(75, 23);
      this.CancelButton.TabIndex = 21;
      this.CancelButton.Text = "Cancel";
      this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
      // 
      // ResponseTypeListBox
      // 
      this.ResponseTypeListBox.FormattingEnabled = true;
      this.ResponseTypeListBox.Location = new System.Drawing.Point(12, 37);
      this.ResponseTypeListBox.Name = "ResponseTypeListBox";
      this.ResponseTypeListBox.Size = new System.Drawing.Size(446, 173);
      this.ResponseTypeListBox.TabIndex = 25;
      this.ResponseTypeListBox.Click += new System.EventHandler(this.ResponseTypeListBox_Click);
      // 
      // ultraLabel3
      // 
      this.ultraLabel3.Location = new System.Drawing.Point(14, 408);
      this.ultraLabel3.Name = "ultraLabel3";
      this.ultraLabel3.Size = new System.Drawing.Size(100, 16);
      this.ultraLabel3.TabIndex = 12;
      this.ultraLabel3.Text = "Example:";
      // 
      // panel1
      // 
      this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.panel1.Controls.Add(this.label4);
      this.panel1.Controls.Add(this.label3);
      this.panel1.Controls.Add(this.label2);
      this.panel1.Controls.Add(this.label1);
      this.panel1.Controls.Add(this.textBox4);
      this.panel1.Controls.Add(this.textBox3);
      this.panel1.Controls.Add(this.textBox2);
      this.panel1.Controls.Add(this.textBox1);
      this.panel1.Location = new System.Drawing.Point(13, 430);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(445, 128);
      this.panel1.TabIndex = 13;
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label4.Location = new System.Drawing.Point(147, 104);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(144, 14);
      this.label4.TabIndex = 0;
      this.label4.Text = "Smallest-size \"question\" text";
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label3.Location = new System.Drawing.Point(144, 70);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(208, 19);
      this.label3.TabIndex = 6;
      this.label3.Text = "Large-size \"question\" text";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label2.Location = new System.Drawing.Point(144, 36);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(267, 22);
      this.label2.TabIndex = 5;
      this.label2.Text = "Largest-size \"question\" text";
      // 
      // label1
      // 
      this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.label1.AutoSize = true;
      this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label1.Location = new System.Drawing.Point(146, 6);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(175, 16);
      this.label1.TabIndex = 0;
      this.label1.Text = "Average-size \"question\" text";
      // 
      // textBox4
      // 
      this.textBox4.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.textBox4.BackColor = System.Drawing.SystemColors.Control;
      this.textBox4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.textBox4.Location = new System.Drawing.Point(0, 96);
      this.textBox4.Multiline = true;
      this.textBox4.Name = "textBox4";
      this.textBox4.ReadOnly = true;
      this.textBox4.Size = new System.Drawing.Size(445, 32);
      this.textBox4.TabIndex = 0;
      this.textBox4.TabStop = false;
      this.textBox4.Text = "Condensed Text ";
      // 
      // textBox3
      // 
      this.textBox3.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.textBox3.BackColor = System.Drawing.SystemColors.Control;
      this.textBox3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.textBox3.Location = new System.Drawing.Point(0, 64);
      this.textBox3.Multiline = true;
      this.textBox3.Name = "textBox3";
      this.textBox3.ReadOnly = true;
      this.textBox3.Size = new System.Drawing.Size(445, 32);
      this.textBox3.TabIndex = 0;
      this.textBox3.TabStop = false;
      this.textBox3.Text = "Sub Header Text";
      // 
      // textBox2
      // 
      this.textBox2.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.textBox2.BackColor = System.Drawing.SystemColors.Control;
      this.textBox2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.textBox2.Location = new System.Drawing.Point(0, 32);
      this.textBox2.Multiline = true;
      this.textBox2.Name = "textBox2";
      this.textBox2.ReadOnly = true;
      this.textBox2.Size = new System.Drawing.Size(443, 32);
      this.textBox2.TabIndex = 0;
      this.textBox2.TabStop = false;
      this.textBox2.Text = "Header Text";
      // 
      // textBox1
      // 
      this.textBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.textBox1.BackColor = System.Drawing.SystemColors.Control;
      this.textBox1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.textBox1.Location = new System.Drawing.Point(0, 0);
      this.textBox1.Multiline = true;
      this.textBox1.Name = "textBox1";
      this.textBox1.ReadOnly = true;
      this.textBox1.Size = new System.Drawing.Size(445, 32);
      this.textBox1.TabIndex = 0;
      this.textBox1.TabStop = false;
      this.textBox1.Text = "Body Text";
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(36, 566);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(206, 13);
      this.label5.TabIndex = 3;
      this.label5.Text = "Default &Response for data entry (optional):";
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(17, 699);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(168, 13);
      this.label6.TabIndex = 12;
      this.label6.Text = "&Number of lines to provide for text:";
      // 
      // numericUpDown1
      // 
      this.numericUpDown1.Location = new System.Drawing.Point(208, 696);
      this.numericUpDown1.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
      this.numericUpDown1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numericUpDown1.Name = "numericUpDown1";
      this.numericUpDown1.Size = new System.Drawing.Size(44, 20);
      this.numericUpDown1.TabIndex = 3;
      this.numericUpDown1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numericUpDown1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDown1_KeyUp);
      // 
      // ultraTextEditor3
      // 
      this.ultraTextEditor3.Location = new System.Drawing.Point(171, 752);
      this.ultraTextEditor3.MaxLength = 15;
      this.ultraTextEditor3.Name = "ultraTextEditor3";
      this.ultraTextEditor3.Size = new System.Drawing.Size(110, 21);
      this.ultraTextEditor3.TabIndex = 9;
      // 
      // radioButton1
      // 
      this.radioButton1.AutoCheck = false;
      this.radioButton1.AutoSize = true;
      this.radioButton1.Location = new System.Drawing.Point(40, 729);
      this.radioButton1.Name = "radioButton1";
      this.radioButton1.Size = new System.Drawing.Size(43, 17);
      this.radioButton1.TabIndex = 5;
      this.radioButton1.TabStop = true;
      this.radioButton1.Text = "Yes";
      this.radioButton1.UseVisualStyleBackColor = true;
      this.radioButton1.Click += new System.EventHandler(this.radioButton1_Click);
      // 
      // radioButton2
      // 
      this.radioButton2.AutoCheck = false;
      this.radioButton2.AutoSize = true;
      this.radioButton2.Location = new System.Drawing.Point(99, 729);
      this.radioButton2.Name = "radioButton2";
      this.radioButton2.Size = new System.Drawing.Size(39, 17);
      this.radioButton2.TabIndex = 6;
      this.radioButton2.TabStop = true;
      this.radioButton2.Text = "No";
      this.radioButton2.UseVisualStyleBackColor = true;
      this.radioButton2.Click += new System.EventHandler(this.radioButton2_Click);
      // 
      // ultraNumericEditor1
      // 
      this.ultraNumericEditor1.Location = new System.Drawing.Point(307, 752);
      this.ultraNumericEditor1.MaskInput = "{LOC}nn,nnn,nnn";
      this.ultraNumericEditor1.MaxValue = 9999999;
      this.ultraNumericEditor1.Name = "ultraNumericEditor1";
      this.ultraNumericEditor1.Nullable = true;
      this.ultraNumericEditor1.PromptChar = ' ';
      this.ultraNumericEditor1.Size = new System.Drawing.Size(88, 21);
      this.ultraNumericEditor1.TabIndex = 10;
      // 
      // checkBox1
      // 
      this.checkBox1.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
      this.checkBox1.Location = new System.Drawing.Point(18, 779);
      this.checkBox1.Name = "checkBox1";
      this.checkBox1.Size = new System.Drawing.Size(412, 34);
      this.checkBox1.TabIndex = 11;
      this.checkBox1.Text = "By checking this box, I acknowledge that I have read this statement and agree to t" +
          "he contents.";
      this.checkBox1.UseVisualStyleBackColor = true;
      this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
      // 
      // ultraLabel4
      // 
      this.ultraLabel4.AutoSize = true;
      this.ultraLabel4.Location = new System.Drawing.Point(16, 757);
      this.ultraLabel4.Name = "ultraLabel4";
      this.ultraLabel4.Size = new System.Drawing.Size(149, 14);
      this.ultraLabel4.TabIndex = 4;
      this.ultraLabel4.Text = "&Response List (one per line):";
      // 
      // ultraLabel5
      // 
      this.ultraLabel5.Location = new System.Drawing.Point(16, 812);
      this.ultraLabel5.Name = "ultraLabel5";
      this.ultraLabel5.Size = new System.Drawing.Size(410, 26);
      this.ultraLabel5.TabIndex = 17;
      this.ultraLabel5.Text = "This is recommended for printed Questionnaires, to print the following example. Th" +
          "e signature line will be extended for the date to be right-aligned on the page.";
      // 
      // ultraLabel6
      // 
      this.ultraLabel6.Location = new System.Drawing.Point(7, 844);
      this.ultraLabel6.Name = "ultraLabel6";
      this.ultraLabel6.Size = new System.Drawing.Size(284, 19);
      this.ultraLabel6.TabIndex = 18;
      this.ultraLabel6.Text = "Signature: __________________________________";
      // 
      // ultraLabel7
      // 
      this.ultraLabel7.Location = new System.Drawing.Point(300, 844);
      this.ultraLabel7.Name = "ultraLabel7";
      this.ultraLabel7.Size = new System.Drawing.Size(151, 19);
      this.ultraLabel7.TabIndex = 19;
      this.ultraLabel7.Text = "Date:_________________";
      // 
      // checkBox2
      // 
      this.checkBox2.AutoSize = true;
      this.checkBox2.Checked = true;
      this.checkBox2.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBox2.Location = new System.Drawing.Point(340, 723);
      this.checkBox2.Name = "checkBox2";
      this.checkBox2.Size = new System.Drawing.Size(115, 17);
      this.checkBox2.TabIndex = 8;
      this.checkBox2.Text = "&Default to \"Today\"";
      this.checkBox2.UseVisualStyleBackColor = true;
      this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
      // 
      // ultraTextEditor4
      // 
      appearance6.TextHAlignAsString = "Right";
      this.ultraTextEditor4.Appearance = appearance6;
      this.ultraTextEditor4.Location = new System.Drawing.Point(227, 723);
      this.ultraTextEditor4.MaxLength = 13;
      this.ultraTextEditor4.Name = "ultraTextEditor4";
      this.ultraTextEditor4.Size = new System.Drawing.Size(93, 21);
      this.ultraTextEditor4.TabIndex = 7;
      this.ultraTextEditor4.ValueChanged += new System.EventHandler(this.ultraTextEditor4_ValueChanged);
      this.ultraTextEditor4.Leave += new System.EventHandler(this.ultraTextEditor4_Leave);
      // 
      // ultraDateTimeEditor1
      // 
      this.ultraDateTimeEditor1.Location = new System.Drawing.Point(340, 694);
      this.ultraDateTimeEditor1.Name = "ultraDateTimeEditor1";
      this.ultraDateTimeEditor1.Size = new System.Drawing.Size(100, 21);
      this.ultraDateTimeEditor1.TabIndex = 4;
      // 
      // QuestionText
      // 
      this.QuestionText.HideSelection = false;
      this.QuestionText.Location = new System.Drawing.Point(13, 253);
      this.QuestionText.MaxLength = 2000;
      this.QuestionText.Multiline = true;
      this.QuestionText.Name = "QuestionText";
      this.QuestionText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.QuestionText.Size = new System.Drawing.Size(445, 131);
      this.QuestionText.TabIndex = 28;
      // 
      // ResponseText
      // 
      this.ResponseText.HideSelection = false;
      this.ResponseText.Location = new System.Drawing.Point(13, 582);
      this.ResponseText.MaxLength = 1500;
      this.ResponseText.Multiline = true;
      this.ResponseText.Name = "ResponseText";
      this.ResponseText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.ResponseText.Size = new System.Drawing.Size(445, 105);
      this.ResponseText.TabIndex = 29;
      // 
      // imageList1
      // 
      this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
      this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
      this.imageList1.Images.SetKeyName(0, "SpellCheck_RewrittenClr.png");
      // 
      // SpellChecker2
      // 
      this.SpellChecker2.Font = new System.Drawing.Font("Microsoft Sans Serif", 0.001F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.SpellChecker2.Image = ((System.Drawing.Image)(resources.GetObject("SpellChecker2.Image")));
      this.SpellChecker2.Location = new System.Drawing.Point(432, 385);
      this.SpellChecker2.Name = "SpellChecker2";
      this.SpellChecker2.Size = new System.Drawing.Size(27, 27);
      this.SpellChecker2.TabIndex = 31;
      this.SpellChecker2.Text = "&1";
      this.SpellChecker2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      this.SpellChecker2.UseVisualStyleBackColor = true;
      this.SpellChecker2.Click += new System.EventHandler(this.SpellChecker2_Click_1);
      this.SpellChecker2.MouseHover += new System.EventHandler(this.SpellChecker2_MouseHover);
      // 
      // SpellChecker1
      // 
      this.SpellChecker1.Font = new System.Drawing.Font("Microsoft Sans Serif", 0.001F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.SpellChecker1.Image = ((System.Drawing.Image)(resources.GetObject("SpellChecker1.Image")));
      this.SpellChecker1.Location = new System.Drawing.Point(432, 220);
      this.SpellChecker1.Name = "SpellChecker1";
      this.SpellChecker1.Size = new System.Drawing.Size(27, 27);
      this.SpellChecker1.TabIndex = 30;
      this.SpellChecker1.Text = "&1";
      this.SpellChecker1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      this.SpellChecker1.UseVisualStyleBackColor = true;
      this.SpellChecker1.Click += new System.EventHandler(this.SpellChecker1_Click_1);
      this.SpellChecker1.MouseHover += new System.EventHandler(this.SpellChecker1_MouseHover);
      // 
      // requiredCKB
      // 
      this.requiredCKB.AutoSize = true;
      this.requiredCKB.Location = new System.Drawing.Point(99, 796);
      this.requiredCKB.Name = "requiredCKB";
      this.requiredCKB.Size = new System.Drawing.Size(165, 17);
      this.requiredCKB.TabIndex = 32;
      this.requiredCKB.Text = "R&equire response for this field";
      this.requiredCKB.UseVisualStyleBackColor = true;
      // 
      // piNoteCHK
      // 
      this.piNoteCHK.AutoSize = true;
      this.piNoteCHK.Location = new System.Drawing.Point(270, 796);
      this.piNoteCHK.Name = "piNoteCHK";
      this.piNoteCHK.Size = new System.Drawing.Size(212, 17);
      this.piNoteCHK.TabIndex = 33;
      this.piNoteCHK.Text = "Use Note to Update Patient Information";
      this.piNoteCHK.UseVisualStyleBackColor = true;
      // 
      // QuestionSetupDialog
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSize = true;
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.ClientSize = new System.Drawing.Size(473, 814);
      this.ControlBox = false;
      this.Controls.Add(this.piNoteCHK);
      this.Controls.Add(this.requiredCKB);
      this.Controls.Add(this.SpellChecker2);
      this.Controls.Add(this.SpellChecker1);
      this.Controls.Add(this.ResponseText);
      this.Controls.Add(this.QuestionText);
      this.Controls.Add(this.ultraDateTimeEditor1);
      this.Controls.Add(this.ultraTextEditor4);
      this.Controls.Add(this.checkBox2);
      this.Controls.Add(this.ultraLabel7);
      this.Controls.Add(this.ultraLabel6);
      this.Controls.Add(this.ultraLabel5);
      this.Controls.Add(this.ultraLabel4);
      this.Controls.Add(this.checkBox1);
      this.Controls.Add(this.ultraNumericEditor1);
      this.Controls.Add(this.radioButton2);
      this.Controls.Add(this.radioButton1);
      this.Controls.Add(this.ultraTextEditor3);
      this.Controls.Add(this.numericUpDown1);
      this.Controls.Add(this.label6);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.ultraLabel3);
      this.Controls.Add(this.ResponseTypeListBox);
      this.Controls.Add(this.CancelButton);
      this.Controls.Add(this.OkButton);
      this.Controls.Add(this.ultraLabel2);
      this.Controls.Add(this.ultraLabel1);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.KeyPreview = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "QuestionSetupDialog";
      this.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Question Setup";
      this.Load += new System.EventHandler(this.QuestionSetupDialog_Load);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.QuestionSetupDialog_KeyDown);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditor1)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

		}
		#endregion
	}
}
