namespace Rallato.Questionnaire
{
    partial class QFormSetupDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QFormSetupDialog));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.FormCategoryComboBox = new System.Windows.Forms.ComboBox();
            this.RespondantsComboBox = new System.Windows.Forms.ComboBox();
            this.IncludePracticeInfoCheckBox = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.PatientCheckBox = new System.Windows.Forms.CheckBox();
            this.ProviderCheckBox = new System.Windows.Forms.CheckBox();
            this.WitnessCheckBox = new System.Windows.Forms.CheckBox();
            this.ViewPrintFormButton = new System.Windows.Forms.Button();
            this.NewQuestionButton = new System.Windows.Forms.Button();
            this.EditQuestionButton = new System.Windows.Forms.Button();
            this.InsertPatInfoButton = new System.Windows.Forms.Button();
            this.InsertBlankLineButton = new System.Windows.Forms.Button();
            this.InsertSeperatorButton = new System.Windows.Forms.Button();
            this.DeleteButton = new System.Windows.Forms.Button();
            this.MoveUpButton = new System.Windows.Forms.Button();
            this.MoveDownButton = new System.Windows.Forms.Button();
            this.CloseButton = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.viewPrintFormToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.newQuestionToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.editQuestionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertPatientInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.blankLineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertSeparatorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.moveUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveDownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FormNameTextBox = new System.Windows.Forms.TextBox();
            this.QuestionsGrid = new System.Windows.Forms.DataGridView();
            this.QuestionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ResponseTypeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RequiredColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.PageBreakButton = new System.Windows.Forms.Button();
            this.ExpirationCheckBox = new System.Windows.Forms.CheckBox();
            this.ExpirationNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.QuestionsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpirationNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Form &Category:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(249, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "&Form Name:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(557, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(73, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "&Respondents:";
            // 
            // FormCategoryComboBox
            // 
            this.FormCategoryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FormCategoryComboBox.FormattingEnabled = true;
            this.FormCategoryComboBox.Location = new System.Drawing.Point(15, 26);
            this.FormCategoryComboBox.Name = "FormCategoryComboBox";
            this.FormCategoryComboBox.Size = new System.Drawing.Size(213, 21);
            this.FormCategoryComboBox.Sorted = true;
            this.FormCategoryComboBox.TabIndex = 3;
            // 
            // RespondantsComboBox
            // 
            this.RespondantsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RespondantsComboBox.FormattingEnabled = true;
            this.RespondantsComboBox.Location = new System.Drawing.Point(559, 26);
            this.RespondantsComboBox.Name = "RespondantsComboBox";
            this.RespondantsComboBox.Size = new System.Drawing.Size(121, 21);
            this.RespondantsComboBox.TabIndex = 7;
            this.RespondantsComboBox.DropDownClosed += new System.EventHandler(this.RespondantsComboBox_DropDownClosed);
            // 
            // IncludePracticeInfoCheckBox
            // 
            this.IncludePracticeInfoCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.IncludePracticeInfoCheckBox.AutoSize = true;
            this.IncludePracticeInfoCheckBox.Location = new System.Drawing.Point(736, 28);
            this.IncludePracticeInfoCheckBox.Name = "IncludePracticeInfoCheckBox";
            this.IncludePracticeInfoCheckBox.Size = new System.Drawing.Size(158, 17);
            this.IncludePracticeInfoCheckBox.TabIndex = 8;
            this.IncludePracticeInfoCheckBox.Text = "Inc&lude Practice Information";
            this.IncludePracticeInfoCheckBox.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 105);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Form &Questions:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(344, 71);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(199, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Electronic Signature(s) for Questionnaire:";
            // 
            // PatientCheckBox
            // 
            this.PatientCheckBox.AutoSize = true;
            this.PatientCheckBox.Location = new System.Drawing.Point(553, 71);
            this.PatientCheckBox.Name = "PatientCheckBox";
            this.PatientCheckBox.Size = new System.Drawing.Size(59, 17);
            this.PatientCheckBox.TabIndex = 10;
            this.PatientCheckBox.Text = "P&atient";
            this.PatientCheckBox.UseVisualStyleBackColor = true;
            // 
            // ProviderCheckBox
            // 
            this.ProviderCheckBox.AutoSize = true;
            this.ProviderCheckBox.Location = new System.Drawing.Point(618, 71);
            this.ProviderCheckBox.Name = "ProviderCheckBox";
            this.ProviderCheckBox.Size = new System.Drawing.Size(65, 17);
            this.ProviderCheckBox.TabIndex = 11;
            this.ProviderCheckBox.Text = "Pro&vider";
            this.ProviderCheckBox.UseVisualStyleBackColor = true;
            // 
            // WitnessCheckBox
            // 
            this.WitnessCheckBox.AutoSize = true;
            this.WitnessCheckBox.Location = new System.Drawing.Point(690, 71);
            this.WitnessCheckBox.Name = "WitnessCheckBox";
            this.WitnessCheckBox.Size = new System.Drawing.Size(64, 17);
            this.WitnessCheckBox.TabIndex = 12;
            this.WitnessCheckBox.Text = "&Witness";
            this.WitnessCheckBox.UseVisualStyleBackColor = true;
            // 
            // ViewPrintFormButton
            // 
            this.ViewPrintFormButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ViewPrintFormButton.Location = new System.Drawing.Point(771, 60);
            this.ViewPrintFormButton.Name = "ViewPrintFormButton";
            this.ViewPrintFormButton.Size = new System.Drawing.Size(116, 23);
            this.ViewPrintFormButton.TabIndex = 13;
            this.ViewPrintFormButton.Text = "View/&Print Form...";
            this.ViewPrintFormButton.UseVisualStyleBackColor = true;
            this.ViewPrintFormButton.Click += new System.EventHandler(this.ViewPrintFormButton_Click);
            // 
            // NewQuestionButton
            // 
            this.NewQuestionButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.NewQuestionButton.Location = new System.Drawing.Point(771, 119);
            this.NewQuestionButton.Name = "NewQuestionButton";
            this.NewQuestionButton.Size = new System.Drawing.Size(116, 23);
            this.NewQuestionButton.TabIndex = 14;
            this.NewQuestionButton.Text = "&New Question...";
            this.NewQuestionButton.UseVisualStyleBackColor = true;
            this.NewQuestionButton.Click += new System.EventHandler(this.NewQuestionButton_Click);
            // 
            // EditQuestionButton
            // 
            this.EditQuestionButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.EditQuestionButton.Location = new System.Drawing.Point(771, 158);
            this.EditQuestionButton.Name = "EditQuestionButton";
            this.EditQuestionButton.Size = new System.Drawing.Size(116, 23);
            this.EditQuestionButton.TabIndex = 15;
            this.EditQuestionButton.Text = "&Edit Question...";
            this.EditQuestionButton.UseVisualStyleBackColor = true;
            this.EditQuestionButton.Click += new System.EventHandler(this.EditQuestionButton_Click);
            // 
            // InsertPatInfoButton
            // 
            this.InsertPatInfoButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.InsertPatInfoButton.Location = new System.Drawing.Point(771, 197);
            this.InsertPatInfoButton.Name = "InsertPatInfoButton";
            this.InsertPatInfoButton.Size = new System.Drawing.Size(116, 23);
            this.InsertPatInfoButton.TabIndex = 16;
            this.InsertPatInfoButton.Text = "&Insert Patient Info...";
            this.InsertPatInfoButton.UseVisualStyleBackColor = true;
            this.InsertPatInfoButton.Click += new System.EventHandler(this.InsertPatInfoButton_Click);
            // 
            // InsertBlankLineButton
            // 
            this.InsertBlankLineButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.InsertBlankLineButton.Location = new System.Drawing.Point(771, 235);
            this.InsertBlankLineButton.Name = "InsertBlankLineButton";
            this.InsertBlankLineButton.Size = new System.Drawing.Size(116, 23);
            this.InsertBlankLineButton.TabIndex = 17;
            this.InsertBlankLineButton.Text = "Insert &Blank Line";
            this.InsertBlankLineButton.UseVisualStyleBackColor = true;
            this.InsertBlankLineButton.Click += new System.EventHandler(this.InsertBlankLineButton_Click);
            // 
            // InsertSeperatorButton
            // 
            this.InsertSeperatorButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.InsertSeperatorButton.Location = new System.Drawing.Point(771, 277);
            this.InsertSeperatorButton.Name = "InsertSeperatorButton";
            this.InsertSeperatorButton.Size = new System.Drawing.Size(116, 23);
            this.InsertSeperatorButton.TabIndex = 18;
            this.InsertSeperatorButton.Text = "Insert &Separator";
            this.InsertSeperatorButton.UseVisualStyleBackColor = true;
            this.InsertSeperatorButton.Click += new System.EventHandler(this.InsertSeperatorButton_Click);
            // 
            // DeleteButton
            // 
            this.DeleteButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DeleteButton.Location = new System.Drawing.Point(771, 359);
            this.DeleteButton.Name = "DeleteButton";
            this.DeleteButton.Size = new System.Drawing.Size(116, 23);
            this.DeleteButton.TabIndex = 20;
            this.DeleteButton.Text = "&Delete";
            this.DeleteButton.UseVisualStyleBackColor = true;
            this.DeleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
            // 
            // MoveUpButton
            // 
            this.MoveUpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MoveUpButton.Location = new System.Drawing.Point(771, 467);
            this.MoveUpButton.Name = "MoveUpButton";
            this.MoveUpButton.Size = new System.Drawing.Size(116, 23);
            this.MoveUpButton.TabIndex = 21;
            this.MoveUpButton.Text = "Move &Up";
            this.MoveUpButton.UseVisualStyleBackColor = true;
            this.MoveUpButton.Click += new System.EventHandler(this.MoveUpButton_Click);
            // 
            // MoveDownButton
            // 
            this.MoveDownButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MoveDownButton.Location = new System.Drawing.Point(771, 508);
            this.MoveDownButton.Name = "MoveDownButton";
            this.MoveDownButton.Size = new System.Drawing.Size(116, 23);
            this.MoveDownButton.TabIndex = 22;
            this.MoveDownButton.Text = "Move D&own";
            this.MoveDownButton.UseVisualStyleBackColor = true;
            this.MoveDownButton.Click += new System.EventHandler(this.MoveDownButton_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseButton.Location = new System.Drawing.Point(813, 584);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(74, 23);
            this.CloseButton.TabIndex = 23;
            this.CloseButton.Text = "Close";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewPrintFormToolStripMenuItem,
            this.toolStripSeparator5,
            this.newQuestionToolStripMenuItem1,
            this.editQuestionToolStripMenuItem,
            this.insertPatientInfoToolStripMenuItem,
            this.blankLineToolStripMenuItem,
            this.insertSeparatorToolStripMenuItem,
            this.toolStripSeparator3,
            this.deleteToolStripMenuItem,
            this.toolStripSeparator4,
            this.moveUpToolStripMenuItem,
            this.moveDownToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(180, 220);
            // 
            // viewPrintFormToolStripMenuItem
            // 
            this.viewPrintFormToolStripMenuItem.Name = "viewPrintFormToolStripMenuItem";
            this.viewPrintFormToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.viewPrintFormToolStripMenuItem.Text = "View/Print Form...";
            this.viewPrintFormToolStripMenuItem.Click += new System.EventHandler(this.ViewPrintFormButton_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(176, 6);
            // 
            // newQuestionToolStripMenuItem1
            // 
            this.newQuestionToolStripMenuItem1.Name = "newQuestionToolStripMenuItem1";
            this.newQuestionToolStripMenuItem1.Size = new System.Drawing.Size(179, 22);
            this.newQuestionToolStripMenuItem1.Text = "New Question";
            this.newQuestionToolStripMenuItem1.Click += new System.EventHandler(this.NewQuestionButton_Click);
            // 
            // editQuestionToolStripMenuItem
            // 
            this.editQuestionToolStripMenuItem.Name = "editQuestionToolStripMenuItem";
            this.editQuestionToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.editQuestionToolStripMenuItem.Text = "Edit Question...";
            this.editQuestionToolStripMenuItem.Click += new System.EventHandler(this.EditQuestionButton_Click);
            // 
            // insertPatientInfoToolStripMenuItem
            // 
            this.insertPatientInfoToolStripMenuItem.Name = "insertPatientInfoToolStripMenuItem";
            this.insertPatientInfoToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.insertPatientInfoToolStripMenuItem.Text = "Insert Patient Info....";
            this.insertPatientInfoToolStripMenuItem.Click += new System.EventHandler(this.InsertPatInfoButton_Click);
            // 
            // blankLineToolStripMenuItem
            // 
            this.blankLineToolStripMenuItem.Name = "blankLineToolStripMenuItem";
            this.blankLineToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.blankLineToolStripMenuItem.Text = "Insert Blank Line";
            this.blankLineToolStripMenuItem.Click += new System.EventHandler(this.InsertBlankLineButton_Click);
            // 
            // insertSeparatorToolStripMenuItem
            // 
            this.insertSeparatorToolStripMenuItem.Name = "insertSeparatorToolStripMenuItem";
            this.insertSeparatorToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.insertSeparatorToolStripMenuItem.Text = "Insert Separator";
            this.insertSeparatorToolStripMenuItem.Click += new System.EventHandler(this.InsertSeperatorButton_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(176, 6);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.DeleteButton_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(176, 6);
            // 
            // moveUpToolStripMenuItem
            // 
            this.moveUpToolStripMenuItem.Name = "moveUpToolStripMenuItem";
            this.moveUpToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.moveUpToolStripMenuItem.Text = "Move Up";
            this.moveUpToolStripMenuItem.Click += new System.EventHandler(this.MoveUpButton_Click);
            // 
            // moveDownToolStripMenuItem
            // 
            this.moveDownToolStripMenuItem.Name = "moveDownToolStripMenuItem";
            this.moveDownToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.moveDownToolStripMenuItem.Text = "Move Down";
            this.moveDownToolStripMenuItem.Click += new System.EventHandler(this.MoveDownButton_Click);
            // 
            // FormNameTextBox
            // 
            this.FormNameTextBox.Location = new System.Drawing.Point(249, 27);
            this.FormNameTextBox.MaxLength = 40;
            this.FormNameTextBox.Name = "FormNameTextBox";
            this.FormNameTextBox.Size = new System.Drawing.Size(292, 20);
            this.FormNameTextBox.TabIndex = 5;
            // 
            // QuestionsGrid
            // 
            this.QuestionsGrid.AllowDrop = true;
            this.QuestionsGrid.AllowUserToAddRows = false;
            this.QuestionsGrid.AllowUserToDeleteRows = false;
            this.QuestionsGrid.AllowUserToResizeColumns = false;
            this.QuestionsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.QuestionsGrid.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.QuestionsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.QuestionsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.QuestionColumn,
            this.ResponseTypeColumn,
            this.RequiredColumn});
            this.QuestionsGrid.Location = new System.Drawing.Point(18, 126);
            this.QuestionsGrid.Name = "QuestionsGrid";
            this.QuestionsGrid.RowHeadersWidth = 22;
            this.QuestionsGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.QuestionsGrid.RowTemplate.Height = 20;
            this.QuestionsGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.QuestionsGrid.Size = new System.Drawing.Size(730, 481);
            this.QuestionsGrid.TabIndex = 20;
            this.QuestionsGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.QuestionsGrid_MouseDown);
            this.QuestionsGrid.MouseMove += new System.Windows.Forms.MouseEventHandler(this.QuestionsGrid_MouseMove);
            this.QuestionsGrid.DragOver += new System.Windows.Forms.DragEventHandler(this.QuestionsGrid_DragOver);
            this.QuestionsGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.QuestionsGrid_CellFormatting);
            this.QuestionsGrid.SelectionChanged += new System.EventHandler(this.QuestionsGrid_SelectionChanged);
            this.QuestionsGrid.DragDrop += new System.Windows.Forms.DragEventHandler(this.QuestionsGrid_DragDrop);
            // 
            // QuestionColumn
            // 
            this.QuestionColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.QuestionColumn.DataPropertyName = "QuestionText";
            this.QuestionColumn.HeaderText = "Question";
            this.QuestionColumn.Name = "QuestionColumn";
            this.QuestionColumn.ReadOnly = true;
            // 
            // ResponseTypeColumn
            // 
            this.ResponseTypeColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ResponseTypeColumn.DataPropertyName = "QuestionTypeText";
            this.ResponseTypeColumn.HeaderText = "Response Type";
            this.ResponseTypeColumn.Name = "ResponseTypeColumn";
            this.ResponseTypeColumn.ReadOnly = true;
            this.ResponseTypeColumn.Width = 245;
            // 
            // RequiredColumn
            // 
            this.RequiredColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.RequiredColumn.DataPropertyName = "isRequired";
            this.RequiredColumn.HeaderText = "Req";
            this.RequiredColumn.Name = "RequiredColumn";
            this.RequiredColumn.Width = 35;
            // 
            // PageBreakButton
            // 
            this.PageBreakButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PageBreakButton.Location = new System.Drawing.Point(771, 318);
            this.PageBreakButton.Name = "PageBreakButton";
            this.PageBreakButton.Size = new System.Drawing.Size(116, 23);
            this.PageBreakButton.TabIndex = 19;
            this.PageBreakButton.Text = "Insert Page Brea&k";
            this.PageBreakButton.UseVisualStyleBackColor = true;
            this.PageBreakButton.Click += new System.EventHandler(this.PageBreakButton_Click);
            // 
            // ExpirationCheckBox
            // 
            this.ExpirationCheckBox.AutoSize = true;
            this.ExpirationCheckBox.Location = new System.Drawing.Point(18, 71);
            this.ExpirationCheckBox.Name = "ExpirationCheckBox";
            this.ExpirationCheckBox.Size = new System.Drawing.Size(174, 17);
            this.ExpirationCheckBox.TabIndex = 24;
            this.ExpirationCheckBox.Text = "Responses to form e&xpire every";
            this.ExpirationCheckBox.UseVisualStyleBackColor = true;
            this.ExpirationCheckBox.CheckedChanged += new System.EventHandler(this.ExpirationCheckBox_CheckedChanged);
            // 
            // ExpirationNumericUpDown
            // 
            this.ExpirationNumericUpDown.Enabled = false;
            this.ExpirationNumericUpDown.Location = new System.Drawing.Point(188, 71);
            this.ExpirationNumericUpDown.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.ExpirationNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ExpirationNumericUpDown.Name = "ExpirationNumericUpDown";
            this.ExpirationNumericUpDown.Size = new System.Drawing.Size(40, 20);
            this.ExpirationNumericUpDown.TabIndex = 26;
            this.ExpirationNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(231, 72);
            this.label6.Name = "label6";
            this.label6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label6.Size = new System.Drawing.Size(47, 13);
            this.label6.TabIndex = 25;
            this.label6.Text = "&month(s)";
            // 
            // QFormSetupDialog
            // 
            this.AcceptButton = this.CloseButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(905, 626);
            this.ControlBox = false;
            this.Controls.Add(this.label6);
            this.Controls.Add(this.ExpirationNumericUpDown);
            this.Controls.Add(this.ExpirationCheckBox);
            this.Controls.Add(this.PageBreakButton);
            this.Controls.Add(this.InsertPatInfoButton);
            this.Controls.Add(this.FormNameTextBox);
            this.Controls.Add(this.QuestionsGrid);
            this.Controls.Add(this.MoveDownButton);
            this.Controls.Add(this.MoveUpButton);
            this.Controls.Add(this.DeleteButton);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.InsertSeperatorButton);
            this.Controls.Add(this.InsertBlankLineButton);
            this.Controls.Add(this.EditQuestionButton);
            this.Controls.Add(this.NewQuestionButton);
            this.Controls.Add(this.ViewPrintFormButton);
            this.Controls.Add(this.WitnessCheckBox);
            this.Controls.Add(this.ProviderCheckBox);
            this.Controls.Add(this.PatientCheckBox);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.IncludePracticeInfoCheckBox);
            this.Controls.Add(this.RespondantsComboBox);
            this.Controls.Add(this.FormCategoryComboBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QFormSetupDialog";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Questionnaire Form Setup";
            this.Load += new System.EventHandler(this.QFormSetupDialog_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.QFormSetupDialog_FormClosed);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.QuestionsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpirationNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox FormCategoryComboBox;
        private System.Windows.Forms.ComboBox RespondantsComboBox;
        private System.Windows.Forms.CheckBox IncludePracticeInfoCheckBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox PatientCheckBox;
        private System.Windows.Forms.CheckBox ProviderCheckBox;
        private System.Windows.Forms.CheckBox WitnessCheckBox;
        private System.Windows.Forms.Button ViewPrintFormButton;
        private System.Windows.Forms.Button NewQuestionButton;
        private System.Windows.Forms.Button EditQuestionButton;
        private System.Windows.Forms.Button InsertPatInfoButton;
        private System.Windows.Forms.Button InsertBlankLineButton;
        private System.Windows.Forms.Button InsertSeperatorButton;
        private System.Windows.Forms.Button DeleteButton;
        private System.Windows.Forms.Button MoveUpButton;
        private System.Windows.Forms.Button MoveDownButton;
        private System.Windows.Forms.Button CloseButton;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem viewPrintFormToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newQuestionToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem editQuestionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem insertPatientInfoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem blankLineToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem insertSeparatorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveUpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveDownToolStripMenuItem;
        private System.Windows.Forms.TextBox FormNameTextBox;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.DataGridView QuestionsGrid;
        private System.Windows.Forms.Button PageBreakButton;
        private System.Windows.Forms.DataGridViewTextBoxColumn QuestionColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ResponseTypeColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn RequiredColumn;
        private System.Windows.Forms.CheckBox ExpirationCheckBox;
        private System.Windows.Forms.NumericUpDown ExpirationNumericUpDown;
        private System.Windows.Forms.Label label6;
    }
}
