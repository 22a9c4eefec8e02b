namespace Rallato.Questionnaire
{
	partial class UpdatePatientInfoForm
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem1 = new Infragistics.Win.UltraWinListView.UltraListViewItem("PI-Patient Demographics, All", null, null);
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem2 = new Infragistics.Win.UltraWinListView.UltraListViewItem("PI-Patient Demographics, Brief", null, null);
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem3 = new Infragistics.Win.UltraWinListView.UltraListViewItem("PI-Patient Name Info", null, null);
			Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem4 = new Infragistics.Win.UltraWinListView.UltraListViewItem("PI-Patient Address Info", null, null);
			Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem5 = new Infragistics.Win.UltraWinListView.UltraListViewItem("PI-Patient Phone Info", null, null);
			Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem6 = new Infragistics.Win.UltraWinListView.UltraListViewItem("PI-Medical Alerts", null, null);
			Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem7 = new Infragistics.Win.UltraWinListView.UltraListViewItem("PI-Referral Name", null, null);
			Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem8 = new Infragistics.Win.UltraWinListView.UltraListViewItem("PI-Spouse/Responsible Party, All", null, null);
			Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem9 = new Infragistics.Win.UltraWinListView.UltraListViewItem("PI-Spouse/Resp Party, Brief", null, null);
			Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem10 = new Infragistics.Win.UltraWinListView.UltraListViewItem("PI-Spouse/Resp Party Name Info", null, null);
			Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem11 = new Infragistics.Win.UltraWinListView.UltraListViewItem("PI-Employment Info", null, null);
			Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem12 = new Infragistics.Win.UltraWinListView.UltraListViewItem("PI-Primary Dental Insurance", null, null);
			Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem13 = new Infragistics.Win.UltraWinListView.UltraListViewItem("PI-Primary Dental Ins, Brief", null, null);
			Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem14 = new Infragistics.Win.UltraWinListView.UltraListViewItem("PI-Secondary Dental Insurance", null, null);
			Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem15 = new Infragistics.Win.UltraWinListView.UltraListViewItem("PI-Secondary Dental Ins, Brief", null, null);
			Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem16 = new Infragistics.Win.UltraWinListView.UltraListViewItem("PI-Primary Medical Insurance", null, null);
			Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem17 = new Infragistics.Win.UltraWinListView.UltraListViewItem("PI-Primary Medical Ins, Brief", null, null);
			Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem18 = new Infragistics.Win.UltraWinListView.UltraListViewItem("PI-Secondary Medical Insurance", null, null);
			Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem19 = new Infragistics.Win.UltraWinListView.UltraListViewItem("PI-Secondary Medical Ins, Brief", null, null);
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdatePatientInfoForm));
			Infragistics.Win.UltraWinToolbars.OptionSet optionSet1 = new Infragistics.Win.UltraWinToolbars.OptionSet("Spouse/Resp");
			Infragistics.Win.UltraWinToolbars.OptionSet optionSet2 = new Infragistics.Win.UltraWinToolbars.OptionSet("Employer");
			Infragistics.Win.UltraWinToolbars.OptionSet optionSet3 = new Infragistics.Win.UltraWinToolbars.OptionSet("Insurance");
			Infragistics.Win.UltraWinToolbars.OptionSet optionSet4 = new Infragistics.Win.UltraWinToolbars.OptionSet("Referral");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Referral Options");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Select Referred By...");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Add Selected Referred By for Patient", "Referral");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Create New Referred By for Patient", "Referral");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Select Referred By...");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Spouse/Resp Party");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool3 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Change Family File for Displayed Family Member", "Spouse/Resp");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool4 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Add New Family Member to Patient's Family", "Spouse/Resp");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Employer");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Select Employer...");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool5 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Use Selected Employer", "Employer");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool6 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Create New Employer", "Employer");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool7 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Change Family File Employer", "Employer");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Select Employer...");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool4 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Insurance");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool8 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Change Family File Subscriber Info", "");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Select Employer...");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool9 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Use Selected Employer", "Employer");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool10 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Create New Employer", "Employer");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool11 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Change Family File Employer", "Employer");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Select Insurance Plan...");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool12 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Use Selected Insurance Plan", "Insurance");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool13 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Change Family File Insurance Plan", "Insurance");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Select Insurance Plan...");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool14 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Use Selected Employer", "Employer");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool15 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Create New Employer", "Employer");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool16 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Change Family File Employer", "Employer");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool17 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Add Selected Referred By for Patient", "Referral");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool18 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Create New Referred By for Patient", "Referral");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool19 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Change Family File for Displayed Family Member", "Spouse/Resp");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool20 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Add New Family Member to Patient's Family", "Spouse/Resp");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool21 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Change Family File Subscriber Info", "");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool22 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Use Selected Insurance Plan", "Insurance");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool23 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Change Family File Insurance Plan", "Insurance");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool5 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("InsuranceBrief");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Select Insurance Plan...");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool24 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Use Selected Insurance Plan", "Insurance");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool6 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Note Options");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add to Patient Note");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Create a Clinical Note");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add to Guarantor Account Note");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Create Patient Alert");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Create Family Alert");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Test");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add to Patient Note");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Create a Clinical Note");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add to Guarantor Account Note");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Create Patient Alert");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Create Family Alert");
			this.panel1 = new System.Windows.Forms.Panel();
			this.ultraListView1 = new Infragistics.Win.UltraWinListView.UltraListView();
			this.panel2 = new System.Windows.Forms.Panel();
			this.responseFlashControl = new FlashViewer.QFlashControl();
			this.panel3 = new System.Windows.Forms.Panel();
			this.patientFlashControl = new FlashViewer.QFlashControl();
			this.UpdateButton = new Infragistics.Win.Misc.UltraButton();
			this.PatientInfoButton = new Infragistics.Win.Misc.UltraButton();
			this.CloseButton = new Infragistics.Win.Misc.UltraButton();
			this.MarkResponsesAsUpdatedCheckEditor = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.RefreshButton = new Infragistics.Win.Misc.UltraButton();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.OptionsButton = new Infragistics.Win.Misc.UltraDropDownButton();
			this._UpdatePatientInfoForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._UpdatePatientInfoForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._UpdatePatientInfoForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._UpdatePatientInfoForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.ultraPictureBox2 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.ShowDifferencesBtn = new Infragistics.Win.Misc.UltraButton();
			this.rallatoGroupBox1 = new Rallato.Controls.RallatoGroupBox();
			this.rallatoGroupBox2 = new Rallato.Controls.RallatoGroupBox();
			this.rallatoGroupBox3 = new Rallato.Controls.RallatoGroupBox();
			this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraListView1)).BeginInit();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.ControlLight;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.ultraListView1);
			this.panel1.Location = new System.Drawing.Point(2, 28);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(275, 297);
			this.panel1.TabIndex = 0;
			// 
			// ultraListView1
			// 
			appearance1.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ultraListView1.Appearance = appearance1;
			this.ultraListView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraListView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			appearance2.FontData.BoldAsString = "True";
			appearance2.FontData.UnderlineAsString = "True";
			appearance2.ForeColor = System.Drawing.Color.Blue;
			ultraListViewItem1.Appearance = appearance2;
			ultraListViewItem1.Key = "21";
			appearance3.FontData.BoldAsString = "True";
			appearance3.FontData.UnderlineAsString = "True";
			appearance3.ForeColor = System.Drawing.Color.Red;
			ultraListViewItem2.Appearance = appearance3;
			ultraListViewItem2.Key = "22";
			ultraListViewItem3.Key = "23";
			ultraListViewItem4.Key = "24";
			ultraListViewItem5.Key = "25";
			ultraListViewItem6.Key = "26";
			ultraListViewItem7.Key = "27";
			ultraListViewItem8.Key = "28";
			ultraListViewItem9.Key = "29";
			ultraListViewItem10.Key = "30";
			ultraListViewItem11.Key = "31";
			ultraListViewItem12.Key = "32";
			ultraListViewItem13.Key = "33";
			ultraListViewItem14.Key = "34";
			ultraListViewItem15.Key = "35";
			ultraListViewItem16.Key = "36";
			ultraListViewItem17.Key = "37";
			ultraListViewItem18.Key = "38";
			ultraListViewItem19.Key = "39";
			this.ultraListView1.Items.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewItem[] {
            ultraListViewItem1,
            ultraListViewItem2,
            ultraListViewItem3,
            ultraListViewItem4,
            ultraListViewItem5,
            ultraListViewItem6,
            ultraListViewItem7,
            ultraListViewItem8,
            ultraListViewItem9,
            ultraListViewItem10,
            ultraListViewItem11,
            ultraListViewItem12,
            ultraListViewItem13,
            ultraListViewItem14,
            ultraListViewItem15,
            ultraListViewItem16,
            ultraListViewItem17,
            ultraListViewItem18,
            ultraListViewItem19});
			this.ultraListView1.ItemSettings.HideSelection = false;
			this.ultraListView1.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
			this.ultraListView1.Location = new System.Drawing.Point(0, 0);
			this.ultraListView1.MainColumn.AllowMoving = Infragistics.Win.DefaultableBoolean.False;
			this.ultraListView1.MainColumn.AllowSizing = Infragistics.Win.DefaultableBoolean.False;
			this.ultraListView1.MainColumn.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
			appearance4.FontData.BoldAsString = "True";
			appearance4.FontData.Name = "Candara";
			appearance4.TextHAlignAsString = "Center";
			this.ultraListView1.MainColumn.HeaderAppearance = appearance4;
			this.ultraListView1.MainColumn.ShowSortIndicators = Infragistics.Win.DefaultableBoolean.False;
			this.ultraListView1.MainColumn.Text = "Questionnaire Patient Info";
			this.ultraListView1.Name = "ultraListView1";
			this.ultraListView1.Size = new System.Drawing.Size(271, 293);
			this.ultraListView1.TabIndex = 0;
			this.ultraListView1.Text = "ultraListView1";
			this.ultraListView1.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
			this.ultraListView1.ViewSettingsDetails.AllowColumnMoving = false;
			this.ultraListView1.ViewSettingsDetails.AllowColumnSizing = false;
			this.ultraListView1.ViewSettingsDetails.AllowColumnSorting = false;
			this.ultraListView1.ViewSettingsDetails.ColumnsShowSortIndicators = false;
			this.ultraListView1.ViewSettingsDetails.FullRowSelect = true;
			this.ultraListView1.ViewSettingsDetails.SubItemColumnsVisibleByDefault = false;
			this.ultraListView1.ViewSettingsList.ImageSize = new System.Drawing.Size(22, 22);
			this.ultraListView1.ViewSettingsList.MultiColumn = false;
			this.ultraListView1.ItemSelectionChanging += new Infragistics.Win.UltraWinListView.ItemSelectionChangingEventHandler(this.ultraListView1_ItemSelectionChanging);
			this.ultraListView1.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.ultraListView1_ItemSelectionChanged);
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.SystemColors.ControlLight;
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel2.Controls.Add(this.responseFlashControl);
			this.panel2.Location = new System.Drawing.Point(313, 2);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(674, 330);
			this.panel2.TabIndex = 1;
			// 
			// responseFlashControl
			// 
			this.responseFlashControl.DisplayType = FlashViewer.QFlashControl.eDisplayType.UpdatePatientInfo;
			this.responseFlashControl.Location = new System.Drawing.Point(-300, 0);
			this.responseFlashControl.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.responseFlashControl.Name = "responseFlashControl";
			this.responseFlashControl.Size = new System.Drawing.Size(1200, 725);
			this.responseFlashControl.TabIndex = 0;
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.SystemColors.ControlLight;
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel3.Controls.Add(this.patientFlashControl);
			this.panel3.Location = new System.Drawing.Point(313, 363);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(674, 330);
			this.panel3.TabIndex = 2;
			// 
			// patientFlashControl
			// 
			this.patientFlashControl.DisplayType = FlashViewer.QFlashControl.eDisplayType.UpdatePatientInfo;
			this.patientFlashControl.Location = new System.Drawing.Point(-300, 0);
			this.patientFlashControl.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.patientFlashControl.Name = "patientFlashControl";
			this.patientFlashControl.Size = new System.Drawing.Size(1200, 725);
			this.patientFlashControl.TabIndex = 0;
			// 
			// UpdateButton
			// 
			this.UpdateButton.Enabled = false;
			this.UpdateButton.Location = new System.Drawing.Point(865, 336);
			this.UpdateButton.Name = "UpdateButton";
			this.UpdateButton.Size = new System.Drawing.Size(121, 23);
			this.UpdateButton.TabIndex = 6;
			this.UpdateButton.Text = "&Update Family File...";
			this.UpdateButton.Click += new System.EventHandler(this.UpdateButton_Click);
			// 
			// PatientInfoButton
			// 
			this.PatientInfoButton.Location = new System.Drawing.Point(12, 660);
			this.PatientInfoButton.Name = "PatientInfoButton";
			this.PatientInfoButton.Size = new System.Drawing.Size(89, 23);
			this.PatientInfoButton.TabIndex = 7;
			this.PatientInfoButton.Text = "&Patient Info...";
			this.PatientInfoButton.Click += new System.EventHandler(this.PatientInfoButton_Click);
			// 
			// CloseButton
			// 
			this.CloseButton.Location = new System.Drawing.Point(107, 660);
			this.CloseButton.Name = "CloseButton";
			this.CloseButton.Size = new System.Drawing.Size(75, 23);
			this.CloseButton.TabIndex = 8;
			this.CloseButton.Text = "&Close";
			this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
			// 
			// MarkResponsesAsUpdatedCheckEditor
			// 
			this.MarkResponsesAsUpdatedCheckEditor.Location = new System.Drawing.Point(12, 634);
			this.MarkResponsesAsUpdatedCheckEditor.Name = "MarkResponsesAsUpdatedCheckEditor";
			this.MarkResponsesAsUpdatedCheckEditor.Size = new System.Drawing.Size(185, 20);
			this.MarkResponsesAsUpdatedCheckEditor.TabIndex = 9;
			this.MarkResponsesAsUpdatedCheckEditor.Text = "Mark Responses as Updated";
			// 
			// RefreshButton
			// 
			this.RefreshButton.Location = new System.Drawing.Point(12, 329);
			this.RefreshButton.Name = "RefreshButton";
			this.RefreshButton.Size = new System.Drawing.Size(75, 23);
			this.RefreshButton.TabIndex = 10;
			this.RefreshButton.Text = "&Refresh";
			this.RefreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "red_sphere2.png");
			this.imageList1.Images.SetKeyName(1, "blue_sphere2.png");
			// 
			// OptionsButton
			// 
			this.OptionsButton.Location = new System.Drawing.Point(313, 336);
			this.OptionsButton.Name = "OptionsButton";
			this.OptionsButton.Size = new System.Drawing.Size(190, 25);
			this.OptionsButton.Style = Infragistics.Win.Misc.SplitButtonDisplayStyle.DropDownButtonOnly;
			this.OptionsButton.TabIndex = 11;
			this.OptionsButton.Text = "Options Dropdown";
			this.OptionsButton.Visible = false;
			this.OptionsButton.Click += new System.EventHandler(this.OptionsButton_Click);
			this.OptionsButton.DroppingDown += new System.ComponentModel.CancelEventHandler(this.OptionsButton_DroppingDown);
			// 
			// _UpdatePatientInfoForm_Toolbars_Dock_Area_Left
			// 
			this._UpdatePatientInfoForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._UpdatePatientInfoForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._UpdatePatientInfoForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._UpdatePatientInfoForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._UpdatePatientInfoForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
			this._UpdatePatientInfoForm_Toolbars_Dock_Area_Left.Name = "_UpdatePatientInfoForm_Toolbars_Dock_Area_Left";
			this._UpdatePatientInfoForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 646);
			this._UpdatePatientInfoForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _UpdatePatientInfoForm_Toolbars_Dock_Area_Right
			// 
			this._UpdatePatientInfoForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._UpdatePatientInfoForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._UpdatePatientInfoForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._UpdatePatientInfoForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._UpdatePatientInfoForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(935, 0);
			this._UpdatePatientInfoForm_Toolbars_Dock_Area_Right.Name = "_UpdatePatientInfoForm_Toolbars_Dock_Area_Right";
			this._UpdatePatientInfoForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 646);
			this._UpdatePatientInfoForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _UpdatePatientInfoForm_Toolbars_Dock_Area_Top
			// 
			this._UpdatePatientInfoForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._UpdatePatientInfoForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._UpdatePatientInfoForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._UpdatePatientInfoForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._UpdatePatientInfoForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._UpdatePatientInfoForm_Toolbars_Dock_Area_Top.Name = "_UpdatePatientInfoForm_Toolbars_Dock_Area_Top";
			this._UpdatePatientInfoForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(935, 0);
			this._UpdatePatientInfoForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _UpdatePatientInfoForm_Toolbars_Dock_Area_Bottom
			// 
			this._UpdatePatientInfoForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._UpdatePatientInfoForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._UpdatePatientInfoForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._UpdatePatientInfoForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._UpdatePatientInfoForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 646);
			this._UpdatePatientInfoForm_Toolbars_Dock_Area_Bottom.Name = "_UpdatePatientInfoForm_Toolbars_Dock_Area_Bottom";
			this._UpdatePatientInfoForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(935, 0);
			this._UpdatePatientInfoForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// ultraPictureBox1
			// 
			this.ultraPictureBox1.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
			this.ultraPictureBox1.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
			this.ultraPictureBox1.Image = ((object)(resources.GetObject("ultraPictureBox1.Image")));
			this.ultraPictureBox1.Location = new System.Drawing.Point(281, 12);
			this.ultraPictureBox1.Name = "ultraPictureBox1";
			this.ultraPictureBox1.Size = new System.Drawing.Size(32, 32);
			this.ultraPictureBox1.TabIndex = 31;
			// 
			// ultraPictureBox2
			// 
			this.ultraPictureBox2.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.ultraPictureBox2.BorderShadowColor = System.Drawing.Color.Empty;
			this.ultraPictureBox2.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
			this.ultraPictureBox2.Image = ((object)(resources.GetObject("ultraPictureBox2.Image")));
			this.ultraPictureBox2.Location = new System.Drawing.Point(281, 373);
			this.ultraPictureBox2.Name = "ultraPictureBox2";
			this.ultraPictureBox2.Size = new System.Drawing.Size(32, 32);
			this.ultraPictureBox2.TabIndex = 32;
			// 
			// ShowDifferencesBtn
			// 
			this.ShowDifferencesBtn.Location = new System.Drawing.Point(738, 337);
			this.ShowDifferencesBtn.Name = "ShowDifferencesBtn";
			this.ShowDifferencesBtn.Size = new System.Drawing.Size(121, 23);
			this.ShowDifferencesBtn.TabIndex = 42;
			this.ShowDifferencesBtn.Text = "&Show Differences";
			this.ShowDifferencesBtn.Click += new System.EventHandler(this.ShowDifferencesBtn_Click);
			// 
			// rallatoGroupBox1
			// 
			this.rallatoGroupBox1.BackColor = System.Drawing.Color.Transparent;
			this.rallatoGroupBox1.Font = new System.Drawing.Font("Candara", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rallatoGroupBox1.GradientColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(209)))), ((int)(((byte)(209)))));
			this.rallatoGroupBox1.GradientColor2 = System.Drawing.Color.White;
			this.rallatoGroupBox1.GroupBoxStyle = Rallato.Controls.ERallatoBackgroundStyle.Gradient;
			this.rallatoGroupBox1.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.rallatoGroupBox1.Location = new System.Drawing.Point(288, 2);
			this.rallatoGroupBox1.Name = "rallatoGroupBox1";
			this.rallatoGroupBox1.Size = new System.Drawing.Size(28, 330);
			this.rallatoGroupBox1.TabIndex = 19;
			this.rallatoGroupBox1.TabStop = false;
			this.rallatoGroupBox1.Text = "Information to use for Update";
			this.rallatoGroupBox1.TextOrientation = Rallato.Controls.ETextOrientation.Vertical;
			this.rallatoGroupBox1.TitleBarColor = System.Drawing.SystemColors.ActiveBorder;
			this.rallatoGroupBox1.UseBackgroundGradientInTitle = false;
			// 
			// rallatoGroupBox2
			// 
			this.rallatoGroupBox2.BackColor = System.Drawing.Color.Transparent;
			this.rallatoGroupBox2.Font = new System.Drawing.Font("Candara", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rallatoGroupBox2.GradientColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(209)))), ((int)(((byte)(209)))));
			this.rallatoGroupBox2.GradientColor2 = System.Drawing.Color.White;
			this.rallatoGroupBox2.GroupBoxStyle = Rallato.Controls.ERallatoBackgroundStyle.Gradient;
			this.rallatoGroupBox2.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.rallatoGroupBox2.Location = new System.Drawing.Point(288, 363);
			this.rallatoGroupBox2.Name = "rallatoGroupBox2";
			this.rallatoGroupBox2.Size = new System.Drawing.Size(28, 330);
			this.rallatoGroupBox2.TabIndex = 20;
			this.rallatoGroupBox2.TabStop = false;
			this.rallatoGroupBox2.Text = "Family File Information";
			this.rallatoGroupBox2.TextOrientation = Rallato.Controls.ETextOrientation.Vertical;
			this.rallatoGroupBox2.TitleBarColor = System.Drawing.SystemColors.ActiveBorder;
			this.rallatoGroupBox2.UseBackgroundGradientInTitle = false;
			// 
			// rallatoGroupBox3
			// 
			this.rallatoGroupBox3.BackColor = System.Drawing.Color.Transparent;
			this.rallatoGroupBox3.Font = new System.Drawing.Font("Candara", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rallatoGroupBox3.GradientColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(209)))), ((int)(((byte)(209)))));
			this.rallatoGroupBox3.GradientColor2 = System.Drawing.Color.White;
			this.rallatoGroupBox3.GroupBoxStyle = Rallato.Controls.ERallatoBackgroundStyle.Gradient;
			this.rallatoGroupBox3.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.rallatoGroupBox3.Location = new System.Drawing.Point(2, 3);
			this.rallatoGroupBox3.Name = "rallatoGroupBox3";
			this.rallatoGroupBox3.Size = new System.Drawing.Size(273, 27);
			this.rallatoGroupBox3.TabIndex = 37;
			this.rallatoGroupBox3.TabStop = false;
			this.rallatoGroupBox3.Text = "Questionnaire Patient Info";
			this.rallatoGroupBox3.TextOrientation = Rallato.Controls.ETextOrientation.Horizontal;
			this.rallatoGroupBox3.TitleBarColor = System.Drawing.SystemColors.ActiveBorder;
			this.rallatoGroupBox3.UseBackgroundGradientInTitle = false;
			// 
			// ultraToolbarsManager1
			// 
			this.ultraToolbarsManager1.DesignerFlags = 1;
			this.ultraToolbarsManager1.DockWithinContainer = this;
			this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
			this.ultraToolbarsManager1.OptionSets.Add(optionSet1);
			this.ultraToolbarsManager1.OptionSets.Add(optionSet2);
			this.ultraToolbarsManager1.OptionSets.Add(optionSet3);
			this.ultraToolbarsManager1.OptionSets.Add(optionSet4);
			this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
			popupMenuTool1.SharedProps.Caption = "Referral Options";
			stateButtonTool1.InstanceProps.IsFirstInGroup = true;
			stateButtonTool1.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
			stateButtonTool2.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
			popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            stateButtonTool1,
            stateButtonTool2});
			buttonTool2.SharedProps.Caption = "&Select Referred By...";
			popupMenuTool2.SharedProps.Caption = "Spouse/Resp Party";
			stateButtonTool3.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
			stateButtonTool4.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
			popupMenuTool2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool3,
            stateButtonTool4});
			popupMenuTool3.SharedProps.Caption = "Employer";
			stateButtonTool5.InstanceProps.IsFirstInGroup = true;
			stateButtonTool5.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
			stateButtonTool6.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
			stateButtonTool7.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
			popupMenuTool3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3,
            stateButtonTool5,
            stateButtonTool6,
            stateButtonTool7});
			buttonTool4.SharedProps.Caption = "&Select Employer...";
			popupMenuTool4.SharedProps.Caption = "Insurance";
			stateButtonTool8.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
			buttonTool5.InstanceProps.IsFirstInGroup = true;
			stateButtonTool9.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
			stateButtonTool10.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
			stateButtonTool11.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
			buttonTool6.InstanceProps.IsFirstInGroup = true;
			stateButtonTool12.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
			stateButtonTool13.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
			popupMenuTool4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool8,
            buttonTool5,
            stateButtonTool9,
            stateButtonTool10,
            stateButtonTool11,
            buttonTool6,
            stateButtonTool12,
            stateButtonTool13});
			buttonTool7.SharedProps.Caption = "Select &Insurance Plan...";
			stateButtonTool14.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
			stateButtonTool14.OptionSetKey = "Employer";
			stateButtonTool14.SharedProps.Caption = "Use Selected Employer";
			stateButtonTool14.SharedProps.Enabled = false;
			stateButtonTool15.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
			stateButtonTool15.OptionSetKey = "Employer";
			stateButtonTool15.SharedProps.Caption = "&Create New Employer";
			stateButtonTool16.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
			stateButtonTool16.OptionSetKey = "Employer";
			stateButtonTool16.SharedProps.Caption = "Change &Family File Employer";
			stateButtonTool17.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
			stateButtonTool17.OptionSetKey = "Referral";
			stateButtonTool17.SharedProps.Caption = "&Add Selected Referred By for Patient";
			stateButtonTool17.SharedProps.Enabled = false;
			stateButtonTool18.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
			stateButtonTool18.OptionSetKey = "Referral";
			stateButtonTool18.SharedProps.Caption = "&Create New Referred By for Patient";
			stateButtonTool18.SharedProps.Enabled = false;
			stateButtonTool19.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
			stateButtonTool19.OptionSetKey = "Spouse/Resp";
			stateButtonTool19.SharedProps.Caption = "Change &Family File for Displayed Family Member";
			stateButtonTool20.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
			stateButtonTool20.OptionSetKey = "Spouse/Resp";
			stateButtonTool20.SharedProps.Caption = "&Add New Family Member to Patient's Family";
			stateButtonTool21.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
			stateButtonTool21.SharedProps.Caption = "Change Family File Su&bscriber Info";
			stateButtonTool22.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
			stateButtonTool22.OptionSetKey = "Insurance";
			stateButtonTool22.SharedProps.Caption = "Use Selected Insurance &Plan";
			stateButtonTool23.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
			stateButtonTool23.OptionSetKey = "Insurance";
			stateButtonTool23.SharedProps.Caption = "C&hange Family File Insurance Plan";
			popupMenuTool5.SharedProps.Caption = "InsuranceBrief";
			stateButtonTool24.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
			popupMenuTool5.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool8,
            stateButtonTool24});
			popupMenuTool6.SharedProps.Caption = "Note Options";
			popupMenuTool6.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool9,
            buttonTool10,
            buttonTool11,
            buttonTool12,
            buttonTool13});
			buttonTool14.SharedProps.Caption = "Test";
			buttonTool15.SharedProps.Caption = "Add to Patient Note";
			buttonTool16.SharedProps.Caption = "Create a Clinical Note";
			buttonTool17.SharedProps.Caption = "Add to Guarantor Account Note";
			buttonTool18.SharedProps.Caption = "Create Patient Alert";
			buttonTool19.SharedProps.Caption = "Create Family Alert";
			this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            buttonTool2,
            popupMenuTool2,
            popupMenuTool3,
            buttonTool4,
            popupMenuTool4,
            buttonTool7,
            stateButtonTool14,
            stateButtonTool15,
            stateButtonTool16,
            stateButtonTool17,
            stateButtonTool18,
            stateButtonTool19,
            stateButtonTool20,
            stateButtonTool21,
            stateButtonTool22,
            stateButtonTool23,
            popupMenuTool5,
            popupMenuTool6,
            buttonTool14,
            buttonTool15,
            buttonTool16,
            buttonTool17,
            buttonTool18,
            buttonTool19});
			this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
			// 
			// UpdatePatientInfoForm
			// 
			this.AcceptButton = this.CloseButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(935, 646);
			this.ControlBox = false;
			this.Controls.Add(this.ShowDifferencesBtn);
			this.Controls.Add(this.ultraPictureBox2);
			this.Controls.Add(this.ultraPictureBox1);
			this.Controls.Add(this.OptionsButton);
			this.Controls.Add(this.RefreshButton);
			this.Controls.Add(this.MarkResponsesAsUpdatedCheckEditor);
			this.Controls.Add(this.CloseButton);
			this.Controls.Add(this.PatientInfoButton);
			this.Controls.Add(this.UpdateButton);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.rallatoGroupBox1);
			this.Controls.Add(this.rallatoGroupBox2);
			this.Controls.Add(this.rallatoGroupBox3);
			this.Controls.Add(this._UpdatePatientInfoForm_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._UpdatePatientInfoForm_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._UpdatePatientInfoForm_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._UpdatePatientInfoForm_Toolbars_Dock_Area_Bottom);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UpdatePatientInfoForm";
			this.ShowIcon = false;
			this.Text = "Update Patient Information for ";
			this.Load += new System.EventHandler(this.UpdatePatientInfoForm_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.UpdatePatientInfoForm_FormClosed);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UpdatePatientInfoForm_FormClosing);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraListView1)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private Infragistics.Win.Misc.UltraButton UpdateButton;
		private Infragistics.Win.Misc.UltraButton PatientInfoButton;
		private Infragistics.Win.Misc.UltraButton CloseButton;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor MarkResponsesAsUpdatedCheckEditor;
		private Infragistics.Win.Misc.UltraButton RefreshButton;
		private Infragistics.Win.UltraWinListView.UltraListView ultraListView1;
		private FlashViewer.QFlashControl responseFlashControl;
		private FlashViewer.QFlashControl patientFlashControl;
		private System.Windows.Forms.ImageList imageList1;
		private Infragistics.Win.Misc.UltraDropDownButton OptionsButton;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UpdatePatientInfoForm_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UpdatePatientInfoForm_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UpdatePatientInfoForm_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UpdatePatientInfoForm_Toolbars_Dock_Area_Bottom;
		private Rallato.Controls.RallatoGroupBox rallatoGroupBox1;
		private Rallato.Controls.RallatoGroupBox rallatoGroupBox2;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox2;
		private Rallato.Controls.RallatoGroupBox rallatoGroupBox3;
		private Infragistics.Win.Misc.UltraButton ShowDifferencesBtn;
	}
}
