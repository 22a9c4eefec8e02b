/*
 * Tests of the Update Patient Info dialog as Start.exe opens it: a family (head of house John,
 * his wife Mary who answered the questionnaire, their son Tom) with an employer, dental insurance,
 * a referral and medical alerts, and Mary's answers, which differ from the family file. Each test
 * drives the dialog through its own list, options and Update button (FormDriver) and reads back
 * what was written to the data folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using FlashViewer;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using Rallato.POAssist;
using Rallato.PORep.Questionaire;
using Rallato.Questionnaire;
using Xunit;

namespace Rallato.Tests
{
	/// <summary>
	/// Each test builds the family with Family inside its own TestData, runs the dialog through
	/// Show from a FormDriver script of steps and message answers, and then asserts on records
	/// reloaded from the data folder once the script has run.
	/// </summary>
	public class UpdatePatientInfoTests
	{
		/// <summary>Rows of the dialog's list, in list order.</summary>
		private const int Demographics = 0, Alerts = 1, Referral = 2, RespParty = 3, EmployerRow = 4, Insurance = 5, InsuranceBrief = 6, Note = 7;

		/// <summary>The dialog's type name, for the driver's steps on it.</summary>
		private const string Dialog = nameof(UpdatePatientInfoForm);

		/// <summary>The family, its records and Mary's answers (response set 1, form 1); response set 2 is an old form whose alert list still has a deleted alert.</summary>
		private static void Family(TestData d, string referral = "Peter Parker")
		{
			// John (1) heads the family with FamPos 0; Mary (2) and Tom (3) share his GuarantorId
			// and AddressId 1. Peter Parker (4) is his own guarantor at address 2, so he can be
			// picked as a referring patient.
			d.Table("PatientRecord",
				"PatientId='1' GuarantorId='1' AddressId='1' EmployerId='1' FamPos='0' Gender='1' Status='ACTIVE' Title='Mr' LastName='Smith' FirstName='John' BirthDate='1975-02-03T00:00:00' SSN='111223333' ChartNum='SM001' DriversLicense='D1234567' Email='john@example.com' PrimInsuredId='1' PrimCarrierId='1' PrimInsIDNum='DD-5551'",
				"PatientId='2' GuarantorId='1' AddressId='1' EmployerId='2' FamPos='1' Gender='2' Status='ACTIVE' Title='Mrs' LastName='Smith' FirstName='Mary' BirthDate='1978-06-15T00:00:00' SSN='222334444' ChartNum='SM002' Email='mary@example.com' PrimInsuredId='1' PrimCarrierId='1' PrimInsIDNum='DD-5551' PriInsRelationship='1' MedicalAlertMask='1'",
				"PatientId='3' GuarantorId='1' AddressId='1' FamPos='2' Gender='1' Status='ACTIVE' LastName='Smith' FirstName='Tom' ChartNum='SM003'",
				"PatientId='4' GuarantorId='4' AddressId='2' Gender='1' Status='ACTIVE' Title='Mr' LastName='Parker' FirstName='Peter' ChartNum='PA001'");
			// Mary shares address 1 with John, so the demographics update must give her a new
			// address and leave John's street unchanged.
			d.Table("AddressRecord", "AddressId='1' Street='12 Oak Street' City='Springfield' State='IL' Zip='62701' Phone='(217) 555-0100'",
				"AddressId='2' Street='20 Ingram Street' City='Springfield' State='IL' Zip='62702' Phone='(217) 555-0300'");
			// The answer's employer fields for Mary copy the third row, and the employer test
			// asserts that row's name after a pick. A fourth row is only ever written by "Create
			// New Employer".
			d.Table("EmployerRecord", "EmployerId='1' Name='Acme Corp' Street='1 Industry Way' City='Springfield' State='IL' Zip='62703' Phone='(217) 555-0400'",
				"EmployerId='2' Name='City Library' Street='5 Main Street' City='Springfield' State='IL' Zip='62701' Phone='(217) 555-0500'",
				"EmployerId='3' Name='Globex Inc' Street='9 Tower Road' City='Shelbyville' State='IL' Zip='62565' Phone='(217) 555-0600'");
			// Both carriers point at their own InsuranceTableId. The insurance test expects an
			// added plan to get CarrierId 3 and a new table id 3.
			d.Table("CarrierRecord", "CarrierId='1' CompanyName='Delta Dental' GroupNum='G-100' CompanyStreet='PO Box 100' CompanyCity='Chicago' CompanyState='IL' CompanyZip='60601' InsuranceTableId='1'",
				"CarrierId='2' CompanyName='Guardian Dental' GroupNum='G-200' CompanyStreet='PO Box 200' CompanyCity='Peoria' CompanyState='IL' CompanyZip='61602' InsuranceTableId='2'");
			// Table 1 has two coverage rows. A plan added as new must get copies of both under
			// table 3, and table 1 must keep its two.
			d.Table("InsTab2Record", "InsTab2Id='1' InsTabId='1' ProcCode='D1110' CoveragePercent='80'", "InsTab2Id='2' InsTabId='1' ProcCode='D2740' CoveragePercent='50'");
			d.Table("ReferralRecord", "ReferralId='1' Title='Dr.' LastName='Jones' FirstName='Alan'", "ReferralId='2' Title='Dr.' LastName='Lee' FirstName='Lisa'");
			// Mary's one existing referral act, from doctor source 1. It stays first in the
			// referral test's expected list.
			d.Table("ReferralActsRec", "RefActId='1' PatientId='2' ReferralType='2' SourceId='1' RefActDate='2020-01-10T00:00:00'");
			// The definitions hold ids 1 to 3 only. Question 9's default list names id 4, so form
			// 2's list differs from them until the alerts test adds id 4.
			d.Table("DefMedAlertRecord", "DefId='1' Description='Asthma'", "DefId='2' Description='Latex'", "DefId='3' Description='Diabetes'");
			// The appointment keeps its own copy of Mary's name and phone. The demographics test
			// checks that an update rewrites that copy.
			d.Table("ApptRecord", "AppointmentId='1' PatientId='2' Date='2024-04-01T00:00:00' PatientName='Smith, Mary' Phone='(217) 555-0100'");
			d.Table("QFormRecord", "FormUniqueID='1' FormID='1' FormName='New Patient Intake' FormVersion='1' ActiveString='Y' RespondentType='1'",
				"FormUniqueID='2' FormID='2' FormName='Old Medical History' FormVersion='1' ActiveString='Y' RespondentType='1'");
			// Question 2 lists the current definitions in the "Name[id]" form, and question 9 is
			// the old form's list, with Hepatitis[4] in place of Diabetes[3]. Only question 8 has
			// text, and that text is the heading the note options copy.
			d.Table("QQuestionRecord", "QuestionUniqueID='1' QuestionType='21'",
				"QuestionUniqueID='2' QuestionType='26' DefaultResponseText='Asthma[1]&#xD;&#xA;Diabetes[3]&#xD;&#xA;Latex[2]'",
				"QuestionUniqueID='3' QuestionType='27'", "QuestionUniqueID='4' QuestionType='28'", "QuestionUniqueID='5' QuestionType='31'",
				"QuestionUniqueID='6' QuestionType='32'", "QuestionUniqueID='7' QuestionType='33'",
				"QuestionUniqueID='8' QuestionType='7' QuestionText='Anything else we should know?' isUsedToUpdatePatientInfo='true'",
				"QuestionUniqueID='9' QuestionType='26' DefaultResponseText='Asthma[1]&#xD;&#xA;Hepatitis[4]&#xD;&#xA;Latex[2]'");
			// Traced per question: q=1 gives form 1 and order 0, up to q=8 with order 7, so the
			// eight form-1 questions give the list rows Demographics to Note. q=9 goes to form 2
			// with order 0, so that form shows a single row.
			d.Table("QFormQuestionLinkRecord", Enumerable.Range(1, 9).Select(q =>
				string.Format("LinkUniqueID='{0}' FormUniqueID='{1}' QuestionUniqueID='{0}' QuestionOrder='{2}'", q, q < 9 ? 1 : 2, q < 9 ? q - 1 : 0)).ToArray());
			// Both response sets belong to patient 2. Opening set 1 for patient 1 is what the SSN
			// test expects Start to refuse.
			d.Table("QResponseSetRecord", "ResponseSetUniqueID='1' FormUniqueID='1' PatientID='2' ResponseDate='2024-03-01T00:00:00' ModifiedDate='2024-03-02T00:00:00'",
				"ResponseSetUniqueID='2' FormUniqueID='2' PatientID='2' ResponseDate='2019-05-01T00:00:00' ModifiedDate='2019-05-01T00:00:00'");
			// All answer rows are collected here and written as one QResponseRecord table at the
			// end, since Table replaces the whole file.
			List<string> r = new List<string>();
			// Question 9's answers go to response set 2 and every other question's to set 1. Each
			// row records its own response type, so one question can carry many typed fields.
			Action<int, int, string> add = (q, type, text) => r.Add(string.Format("ResponseSetUniqueID='{0}' QuestionUniqueID='{1}' ResponseType='{2}' ResponseText='{3}'", q == 9 ? 2 : 1, q, type, text));
			// Mary: a middle initial, a new email, street, zip and home phone
			foreach (string a in new[] { "40 Smith", "41 Mary", "42 J", "44 Mrs", "45 2", "46 1", "47 06/15/1978", "48 mary.smith@example.com", "49 45 Elm Road",
				"51 Springfield", "52 IL", "53 62704", "54 (217) 555-0199", "59 222334444", "64 SM002" })
				add(1, short.Parse(a.Substring(0, 2)), a.Substring(3));
			// Answers alert ids 1 and 3 from question 2's list. The alerts test expects exactly {
			// 1, 3 } on Mary after Update.
			add(2, 26, "1,3");
			// The default "Peter Parker" names patient 4 and no referral row, so the referral row
			// is red. Passing "Dr. Jones, Alan" matches referral 1 and Mary's existing act, which
			// makes the row blue with nothing to update.
			add(3, 27, referral);
			// the head of house as responsible party (2), with a new driver's license and email
			foreach (string a in new[] { "90 2", "63 D7654321", "40 Smith", "41 John", "44 Mr", "45 1", "46 0", "47 02/03/1975", "48 john.smith@example.com",
				"49 12 Oak Street", "51 Springfield", "52 IL", "53 62701", "54 (217) 555-0100", "59 111223333" })
				add(4, short.Parse(a.Substring(0, 2)), a.Substring(3));
			// Mary's employer (1): Globex Inc
			foreach (string a in new[] { "70 1", "71 Globex Inc", "72 9 Tower Road", "74 Shelbyville", "75 IL", "76 62565", "77 (217) 555-0600" })
				add(5, short.Parse(a.Substring(0, 2)), a.Substring(3));
			// primary dental insurance: a new ID number and group
			foreach (string a in new[] { "80 1", "81 DD-9999", "89 Delta Dental", "82 G-101", "83 PO Box 100", "85 Chicago", "86 IL", "87 60601", "40 Smith", "41 John",
				"47 02/03/1975", "49 12 Oak Street", "51 Springfield", "52 IL", "53 62701", "71 Acme Corp", "72 1 Industry Way", "74 Springfield", "75 IL", "76 62703" })
				add(6, short.Parse(a.Substring(0, 2)), a.Substring(3));
			// The brief insurance row answers only the second carrier's name plus a subscriber
			// name. The insurance test expects picking a plan to assign that second carrier.
			foreach (string a in new[] { "80 1", "89 Guardian Dental", "40 Smith", "41 John" })
				add(7, short.Parse(a.Substring(0, 2)), a.Substring(3));
			// The note text is later stored as question 8's text, a CRLF, then this answer.
			add(8, 7, "Prefers morning appointments");
			// The old form's alert answer. It is written only once the definitions include every
			// id in question 9's list.
			add(9, 26, "2");
			d.Table("QResponseRecord", r.ToArray());
		}

		/// <summary>What Start.exe update-patient-info does: opens the patient for edit and shows the dialog.</summary>
		private static DialogResult Show(int patientId, int responseSetId)
		{
			// The patient is opened for edit before the dialog is shown, as Start does.
			Patient patient = new Patient(patientId);
			patient.BeginEdit();
			// The returned DialogResult lets the lock test see Cancel when the response set is
			// held elsewhere.
			return UpdatePatientInfoForm.ShowUpdatePatientInfoForm(patient, new QResponseSetRecord(responseSetId));
		}

		private static UltraListView List(Form f)
		{
			// Reads the dialog's list control by its field name. If that name changes, every row
			// helper here fails.
			return FormDriver.Field<UltraListView>(f, "ultraListView1");
		}

		private static void Select(Form f, int row)
		{
			// Selecting a row switches both controls to that row's question. Leaving a row with an
			// unused edit raises the "changes will be lost" prompt the Close test answers.
			List(f).SelectedItems.Add(List(f).Items[row]);
		}

		private static bool IsRed(Form f, int row)
		{
			// Only an exact Color.Red fore color counts as red. Any other colour, including an
			// unset one, is reported as blue by the first test.
			return List(f).Items[row].Appearance.ForeColor == Color.Red;
		}

		/// <summary>Clicks a menu tool of the Options button: a state button is checked, any other tool clicked.</summary>
		private static void Tool(Form f, string key)
		{
			// The key must match a tool's key in the toolbar manager, such as "Select
			// Employer...". The collection indexer throws on an unknown key.
			ToolBase tool = FormDriver.Field<UltraToolbarsManager>(f, "ultraToolbarsManager1").Tools[key];
			// State buttons are only ever set to checked, never cleared. Each option therefore
			// stays on for the rest of that dialog's steps.
			if (tool is StateButtonTool)
				((StateButtonTool)tool).Checked = true;
			else
				FormDriver.Call(f, "ultraToolbarsManager1_ToolClick", null, new ToolClickEventArgs(tool));
		}

		/// <summary>Types <paramref name="value"/> into the answer's field <paramref name="element"/>.</summary>
		private static void Type(Form f, string element, string value)
		{
			QFlashControl flash = FormDriver.Field<QFlashControl>(f, "responseFlashControl");
			// Picks the first field whose XML element has the given local name, for example "ssn"
			// or "first". First throws if the shown question has no such field.
			FormDriver.Field<List<KeyValuePair<XElement, Control>>>(flash, "m_Fields").First(e => e.Key.Name.LocalName == element).Value.Text = value;
		}

		/// <summary>The first question of the answer (upper) or family-file (lower) control.</summary>
		private static XElement Shown(Form f, string control)
		{
			QFlashControl flash = FormDriver.Field<QFlashControl>(f, control);
			// ProcessXml runs before GetResponseXml so that the XML read back reflects what the
			// control currently shows.
			flash.ProcessXml();
			// Takes the first child of Questions, so it only fits rows whose question comes first,
			// as with the demographics row here.
			return XDocument.Parse(flash.GetResponseXml()).Root.Element("Questions").Elements().First();
		}

		[Fact]
		public void Dialog_ListsPatientInfoQuestions_RedWhereTheAnswerDiffers_AndRefusesALockedResponseSet()
		{
			using (TestData data = new TestData())
			{
				Family(data, "Dr. Jones, Alan");
				List<string> rows = null;
				string answer = null, family = null;
				new FormDriver().On(Dialog, f =>
				{
					// Records every row as its text plus red or blue, before any selection or
					// update changes a colour.
					rows = List(f).Items.Select(i => i.Text + (IsRed(f, i.Index) ? ": red" : ": blue")).ToList();
					Select(f, Demographics);
					// The answer's street (the new address) must differ from the family file's
					// street read next, which shows the two controls load different data.
					answer = (string)Shown(f, "responseFlashControl").Element("street1");
					family = (string)Shown(f, "patientFlashControl").Element("street1");
				}).On(Dialog, f => FormDriver.Click(f, "CloseButton")).Run(() => Show(2, 1));

				// The order matches QuestionOrder 0 to 7. Only the referral row is blue, because
				// the referral answer here matches Mary's existing referral.
				Assert.Equal(new[] { "PI-Patient Demographics, All: red", "PI-Medical Alerts: red", "PI-Referral Name: blue",
					"PI-Spouse/Responsible Party, All: red", "PI-Employment Info: red", "PI-Primary Dental Insurance: red",
					"PI-Primary Dental Ins, Brief: red", "PI-Anything else we should know?: red" }, rows);
				Assert.Equal("45 Elm Road", answer);
				Assert.Equal("12 Oak Street", family);

				// another workstation holds the response set: the user is told so, and Cancel gives up
				QResponseSetRecord other = new QResponseSetRecord(1);
				Assert.True(other.BeginEdit());
				DialogResult result = DialogResult.None;
				// The only step answers Cancel to the "being edited on another workstation"
				// message, so the dialog never opens.
				new FormDriver().Answer("Cancel", "being edited on another workstation").Run(() => result = Show(2, 1));
				Assert.Equal(DialogResult.Cancel, result);
				// Releases the lock so that later tests do not see it; Dispose would only delete
				// the folder.
				other.CancelEdit();
			}
		}
	
		/// <summary>Update on the demographics row with the answer's address as a new address of Mary's (she shares John's).</summary>
		[Fact]
		public void Update_WritesDemographicsAndANewAddress_AndTheRowTurnsBlue()
		{
			using (TestData data = new TestData())
			{
				Family(data);
				bool redAfter = true;
				// Clicking Update with no row selected acts on the demographics row, the list's
				// first row.
				new FormDriver().On(Dialog, f => { FormDriver.Click(f, "UpdateButton"); })
					.Answer("Yes", "will be used to update\nthe patient's information")
					.On("AddressChanged", f => f.DialogResult = DialogResult.OK)
					.Answer("OK", "The patient's information has been updated.")
					.On(Dialog, f => { redAfter = IsRed(f, Demographics); FormDriver.Click(f, "CloseButton"); })
					.Run(() => Show(2, 1));

				// The row turns blue once the family file matches the answer.
				Assert.False(redAfter);
				Patient mary = new Patient(2);
				Assert.Equal("J", mary.MiddleName);
				Assert.Equal("mary.smith@example.com", mary.Email_Address);
				// Mary now has her own address record instead of sharing John's.
				Assert.NotEqual(new Patient(1).Address, mary.Address);
				// Each field comes from the answer: street 49, city 51, state 52, zip 53 and home
				// phone 54.
				Assert.Equal(new[] { "45 Elm Road", "Springfield", "IL", "62704", "(217) 555-0199" },
					new[] { mary.Address.Street, mary.Address.City, mary.Address.State, mary.Address.Zip, mary.HomePhone });
				Assert.Equal("12 Oak Street", new Patient(1).Address.Street);
				// the appointment's copy of the name and phone, and the audit trail of the name change
				Rallato.PORep.Treatment.ApptRecord appt = (Rallato.PORep.Treatment.ApptRecord)Rallato.PORep.Treatment.ApptRecord.GetAppointmentsForPatient(2)[0];
				Assert.Equal(new[] { "Smith, Mary J", "(217) 555-0199" }, new[] { appt.PatientName, appt.Phone });
				// Only the file's text is searched, so any audit row naming MiddleName satisfies
				// this.
				Assert.Contains("Field=\"MiddleName\"", System.IO.File.ReadAllText(System.IO.Path.Combine(data.Folder, "PatientAuditRecord.xml")));
			}
		}
	
		/// <summary>The responsible party row shows the head of house; Update changes his record, or adds the answer as a new family member.</summary>
		[Fact]
		public void Update_ChangesTheResponsibleParty_OrAddsANewFamilyMember()
		{
			using (TestData data = new TestData())
			{
				Family(data);
				string shown = null;
				bool redAfter = true;
				// The responsible party is selected in its own step before the next step reads the
				// controls.
				new FormDriver().On(Dialog, f => { Select(f, RespParty); })
					.On(Dialog, f =>
					{
						// Before Update, the lower control shows John's family-file license rather
						// than the answered one.
						shown = (string)Shown(f, "patientFlashControl").Element("license");
						Tool(f, "Change Family File for Displayed Family Member");
						FormDriver.Click(f, "UpdateButton");
					})
					.Answer("Yes", "update the information for the patient's head-of-house")
					.Answer("OK", "has been updated")
					.On(Dialog, f => { redAfter = IsRed(f, RespParty); FormDriver.Click(f, "CloseButton"); })
					.Run(() => Show(2, 1));

				// The family file's license, not the answer's D7654321, was shown before Update.
				Assert.Equal("D1234567", shown);
				Assert.False(redAfter);
				Patient john = new Patient(1);
				// John's record now holds the answer's license and email, and his first name stays
				// John.
				Assert.Equal(new[] { "D7654321", "john.smith@example.com", "John" }, new[] { john.DriversLicense, john.Email_Address, john.FirstName });
			}
			// A fresh folder, so the new family member can be checked without the first part's
			// changes.
			using (TestData data = new TestData())
			{
				Family(data);
				new FormDriver().On(Dialog, f => { Select(f, RespParty); })
					.On(Dialog, f =>
					{
						// Typed over the answer before Update, so the new member takes these
						// values and keeps the other answered fields.
						Type(f, "first", "Jane");
						Type(f, "ssn", "999887777");
						Tool(f, "Add New Family Member to Patient's Family");
						FormDriver.Click(f, "UpdateButton");
					})
					.Answer("Yes", "add a new family member")
					.Answer("OK", "has been updated")
					.On(Dialog, f => FormDriver.Click(f, "CloseButton"))
					.Run(() => Show(2, 1));

				// Patients 1 to 4 exist, so the added member is expected to get id 5.
				Patient jane = new Patient(5);
				// License and street come from John's answered fields, while the name and SSN are
				// the typed ones.
				Assert.Equal(new[] { "Jane", "Smith", "999887777", "D7654321", "12 Oak Street" }, new[] { jane.FirstName, jane.LastName, jane.SSN, jane.DriversLicense, jane.Address.Street });
				// The new member joins John's family as guarantor 1, and John himself is left
				// unchanged.
				Assert.Equal(1, jane.GuarantorId);
				Assert.Equal("John", new Patient(1).FirstName);
			}
		}
	
		/// <summary>Employer row: an existing employer picked for Mary, then a new one written for the head of house.</summary>
		[Fact]
		public void Update_AssignsAPickedEmployerToThePatient_AndANewOneToTheHeadOfHouse()
		{
			using (TestData data = new TestData())
			{
				Family(data);
				// Five FormDriver steps on the dialog run in order, each triggered when the dialog
				// is shown or returns from a prompt.
				new FormDriver().On(Dialog, f => { Select(f, EmployerRow); })
					.On(Dialog, f => Tool(f, "Select Employer..."))
					.On("PickListForm", f => f.DialogResult = DialogResult.OK)
					.On(Dialog, f => FormDriver.Click(f, "UpdateButton"))
					.Answer("Yes", "The selected Employer will be the employer for\nthe patient")
					.Answer("OK", "has been updated")
					.On(Dialog, f =>
					{
						// The answer's head-of-house field is changed so that "Create New
						// Employer" writes for John instead of Mary.
						Type(f, "headofhouse", "2");
						// Only the name is typed. The address fields stay as answered, which the
						// Initech assertion checks.
						Type(f, "name", "Initech");
						Tool(f, "Create New Employer");
						FormDriver.Click(f, "UpdateButton");
					})
					.Answer("Yes", "for\nthe patients head-of-house")
					.Answer("OK", "has been updated")
					.On(Dialog, f => FormDriver.Click(f, "CloseButton"))
					.Run(() => Show(2, 1));

				// The picked existing employer is now Mary's.
				Assert.Equal("Globex Inc", new Patient(2).PatientEmployer.Name);
				Employer initech = new Patient(1).PatientEmployer;
				Assert.Equal(new[] { "Initech", "9 Tower Road", "Shelbyville" }, new[] { initech.Name, initech.Street, initech.City });
				// Three shipped rows plus the one created employer. A pick must not add a row.
				Assert.Equal(4, System.Xml.Linq.XDocument.Load(System.IO.Path.Combine(data.Folder, "EmployerRecord.xml")).Root.Elements().Count());
			}
		}
	
		/// <summary>
		/// Full insurance row: the subscriber, the ID number and the changed plan, added as a new plan with a
		/// copy of the coverage table; then the brief row assigns a plan picked by name.
		/// </summary>
		[Fact]
		public void Update_WritesTheSubscriberAndAChangedPlanAsNew_ThenAssignsAPickedPlan()
		{
			using (TestData data = new TestData())
			{
				Family(data);
				int carrierAfterFull = 0;
				new FormDriver().On(Dialog, f => { Select(f, Insurance); })
					.On(Dialog, f =>
					{
						// The subscriber's first name is changed in the answer, and the two state
						// options then apply both subscriber and plan changes.
						Type(f, "first", "Johnny");
						Tool(f, "Change Family File Subscriber Info");
						Tool(f, "Change Family File Insurance Plan");
						FormDriver.Click(f, "UpdateButton");
					})
					.Answer("Yes", "You will be given additional options to add a new insurance plan")
					.On("InsurancePlanChangeForm", f =>
					{
						((RadioButton)f.Controls["AddNew"]).Checked = true;
						f.DialogResult = DialogResult.OK;
					})
					.Answer("OK", "has been updated")
					.On(Dialog, f =>
					{
						// Read between steps, before the brief row replaces Mary's plan, to find
						// the carrier the full row added.
						carrierAfterFull = new Patient(2).PrimaryDentalInsurance.CarrierId;
						Select(f, InsuranceBrief);
						Tool(f, "Select Insurance Plan...");
					})
					.On("PickListForm", f => f.DialogResult = DialogResult.OK)
					.On(Dialog, f => FormDriver.Click(f, "UpdateButton"))
					.Answer("Yes", "The selected insurance plan that is displayed will be used")
					.Answer("OK", "has been updated")
					.On(Dialog, f => FormDriver.Click(f, "CloseButton"))
					.Run(() => Show(2, 1));

				Patient mary = new Patient(2);
				Assert.Equal(new[] { "Johnny", "DD-9999" }, new[] { mary.PrimaryDentalInsuranceSubscriber.FirstName, mary.PrimaryDentalInsuranceIDNum });
				Rallato.PORep.Insurance.CarrierRecord added = new Rallato.PORep.Insurance.CarrierRecord(carrierAfterFull);
				// The new plan is carrier 3 with the same company, the answered group and a new
				// table 3.
				Assert.Equal(new object[] { 3, "Delta Dental", "G-101", 3 }, new object[] { added.CarrierId, added.CompanyName, added.GroupNum, added.InsuranceTableId });
				// The original plan keeps its group, which shows the change was added rather than
				// applied in place.
				Assert.Equal("G-100", new Rallato.PORep.Insurance.CarrierRecord(1).GroupNum);
				// Table 3 holds copies of table 1's two procedure codes, in the same order.
				Assert.Equal(new[] { "D1110", "D2740" }, Rallato.PORep.Misc.Guestimate.InsTab2Record.LoadInsTab2ByInsTabId(null, 3)
					.Cast<Rallato.PORep.Misc.Guestimate.InsTab2Record>().Select(r => r.ProcCode));
				Assert.Equal(2, Rallato.PORep.Misc.Guestimate.InsTab2Record.LoadInsTab2ByInsTabId(null, 1).Count);
				// After the brief row's pick, Mary's primary plan is the second carrier.
				Assert.Equal("Guardian Dental", mary.PrimaryDentalInsurance.CompanyName);
			}
		}
	
		/// <summary>Referral row: referred by a patient picked in the family file, by a doctor picked by name, and by a new referral source.</summary>
		[Fact]
		public void Update_CreatesReferralActs_ForAPatientADoctorAndANewReferralSource()
		{
			using (TestData data = new TestData())
			{
				Family(data);
				// Builds a pick-list step that types a search text and closes with OK, so the
				// first match is taken.
				Func<string, Action<Form>> pick = search => f => { f.Controls["Search"].Text = search; f.DialogResult = DialogResult.OK; };
				// A state-button option stays checked, so each later Update in this script keeps
				// adding referrals.
				new FormDriver().On(Dialog, f => { Select(f, Referral); })
					.On(Dialog, f => Tool(f, "Select Referred By..."))
					.On("SelectReferralByTypeForm", f => f.DialogResult = DialogResult.OK)
					.On("PickListForm", pick("Parker"))
					.On(Dialog, f => FormDriver.Click(f, "UpdateButton"))
					.Answer("Yes", "The selected Referred By will be added")
					.Answer("OK", "has been updated")
					.On(Dialog, f => Tool(f, "Select Referred By..."))
					.On("SelectReferralByTypeForm", f => { ((RadioButton)f.Controls["DoctorOther"]).Checked = true; f.DialogResult = DialogResult.OK; })
					.On("PickListForm", pick("Lee"))
					.On(Dialog, f => FormDriver.Click(f, "UpdateButton"))
					.Answer("Yes", "The selected Referred By will be added")
					.Answer("OK", "has been updated")
					.On(Dialog, f => { Tool(f, "Create New Referred By for Patient"); FormDriver.Click(f, "UpdateButton"); })
					.Answer("Yes", "create a new referral")
					.Answer("OK", "has been updated")
					.On(Dialog, f => FormDriver.Click(f, "CloseButton"))
					.Run(() => Show(2, 1));

				// Ordered by id: the existing act, a patient referral (type 1) from patient 4,
				// doctor 2, and the new source 4. New acts carry the response set's ResponseDate.
				Assert.Equal(new[] { "2:1 2020-01-10", "1:4 2024-03-01", "2:2 2024-03-01", "2:4 2024-03-01" }, Rallato.PORep.Referral.ReferralActsRec.LoadByPatient(2)
					.Cast<Rallato.PORep.Referral.ReferralActsRec>().OrderBy(a => a.RefActId).Select(a => a.ReferralType + ":" + a.SourceId + " " + a.RefActDate.ToString("yyyy-MM-dd")));
				// the referring patient's referral entry, and the new source named as typed
				Assert.Equal(new[] { "0 Jones", "0 Lee", "4 Parker", "0 Peter Parker" }, Rallato.PORep.Referral.ReferralRecord.LoadAll()
					.Cast<Rallato.PORep.Referral.ReferralRecord>().OrderBy(r => r.ReferralId).Select(r => r.PatientId + " " + r.LastName));
			}
		}
	
		/// <summary>The answered alerts replace Mary's; an old form whose alert list differs from the definitions is refused with a warning.</summary>
		[Fact]
		public void Update_WritesMedicalAlerts_OnlyWhenTheFormsAlertListMatchesTheDefinitions()
		{
			using (TestData data = new TestData())
			{
				Family(data);
				bool redAfter = true;
				new FormDriver().On(Dialog, f => { Select(f, Alerts); FormDriver.Click(f, "UpdateButton"); })
					.Answer("Yes", "The patient's medical alerts will be updated")
					.Answer("OK", "has been updated")
					.On(Dialog, f => { redAfter = IsRed(f, Alerts); FormDriver.Click(f, "CloseButton"); })
					.Run(() => Show(2, 1));
				Assert.False(redAfter);
				// The answered ids replace Mary's alerts.
				Assert.Equal(new[] { 1, 3 }, new Patient(2).MedicalAlertIDList);

				int rows = 0;
				// Response set 2's form shows one row, and Update on it only warns, so the OK
				// answer leaves everything unchanged.
				new FormDriver().On(Dialog, f => { rows = List(f).Items.Count; FormDriver.Click(f, "UpdateButton"); })
					.Answer("OK", "have been changed from Definitions in the Office Manager")
					.On(Dialog, f => FormDriver.Click(f, "CloseButton"))
					.Run(() => Show(2, 2));
				Assert.Equal(1, rows);
				// Unchanged after the refused update.
				Assert.Equal(new[] { 1, 3 }, new Patient(2).MedicalAlertIDList);

				// a definition the old form lacks is no change of the form's alerts
				data.Table("DefMedAlertRecord", "DefId='1' Description='Asthma'", "DefId='2' Description='Latex'", "DefId='3' Description='Diabetes'", "DefId='4' Description='Hepatitis'");
				new FormDriver().On(Dialog, f => FormDriver.Click(f, "UpdateButton"))
					.Answer("Yes", "The patient's medical alerts will be updated")
					.Answer("OK", "has been updated")
					.On(Dialog, f => FormDriver.Click(f, "CloseButton"))
					.Run(() => Show(2, 2));
				// The old form's single answer replaces Mary's alerts rather than merging with {
				// 1, 3 }.
				Assert.Equal(new[] { 2 }, new Patient(2).MedicalAlertIDList);
			}
		}
	
		/// <summary>
		/// The note row's answer goes to Mary's note, the guarantor's account note, a patient and a family alert
		/// and a clinical note; a later update of Mary keeps the notes.
		/// </summary>
		[Fact]
		public void NoteOptions_AppendTheAnswerToNotesAndAlerts_AndAnUpdateKeepsTheNotes()
		{
			using (TestData data = new TestData())
			{
				Family(data);
				new FormDriver().On(Dialog, f =>
					{
						Select(f, Note);
						// Four state options are set, and each stays on for the later demographics
						// Update.
						foreach (string tool in new[] { "Add to Patient Note", "Add to Guarantor Account Note", "Create Patient Alert", "Create Family Alert" })
							Tool(f, tool);
						// This option opens CreateSingleNoteForm, which the next step accepts.
						Tool(f, "Create a Clinical Note");
					})
					.On("CreateSingleNoteForm", f => f.DialogResult = DialogResult.OK)
					.On(Dialog, f => { Select(f, Demographics); FormDriver.Click(f, "UpdateButton"); })
					.Answer("Yes", "will be used to update")
					.On("AddressChanged", f => f.DialogResult = DialogResult.OK)
					.Answer("OK", "has been updated")
					.On(Dialog, f => FormDriver.Click(f, "CloseButton"))
					.Run(() => Show(2, 1));

				// Question 8's text, a CRLF, then the answer, as built by Family.
				const string text = "Anything else we should know?\r\nPrefers morning appointments";
				Assert.Equal(text, new Rallato.PORep.FamilyFile.PatientRecord(2).PatientNote);
				// The guarantor note lands on John's record, patient 1.
				Assert.Equal(text, new Rallato.PORep.FamilyFile.PatientRecord(1).GuarantorNote);
				Assert.Equal("J", new Patient(2).MiddleName);
				// The patient alert has patient 2 and guarantor 1, and the family alert has
				// patient 0. Each description holds only the first 14 characters of the text.
				Assert.Equal(new[] { "2 1 Anything else ", "0 1 Anything else " }, Rallato.PORep.FamilyFile.PatientAlertsRecord.LoadByPatId(2)
					.Cast<Rallato.PORep.FamilyFile.PatientAlertsRecord>().Concat(Rallato.PORep.FamilyFile.PatientAlertsRecord.LoadByGuarId(1)
					.Cast<Rallato.PORep.FamilyFile.PatientAlertsRecord>()).Select(a => a.PatientId + " " + a.GuarantorId + " " + a.Description));
				// The clinical note file stores CR and LF as the character references &#xD;&#xA;.
				Assert.Contains("Text=\"" + text.Replace("\r\n", "&#xD;&#xA;") + "\"", System.IO.File.ReadAllText(System.IO.Path.Combine(data.Folder, "ClinicalNoteRecord.xml")));
			}
		}
	
		/// <summary>Leaving or closing over an unused edit asks first, also after an Update with nothing to update (No keeps the dialog open); the Mark Responses as Updated check is saved on close.</summary>
		[Fact]
		public void Close_AsksAboutUnusedEdits_AndSavesMarkResponsesAsUpdated()
		{
			using (TestData data = new TestData())
			{
				Family(data, "Dr. Jones, Alan");
				bool preset = true, openAfterNo = false;
				new FormDriver().On(Dialog, f =>
					{
						// Read before any step changes it, so this is the dialog's starting value.
						preset = FormDriver.Field<CheckBox>(f, "MarkResponsesAsUpdatedCheckEditor").Checked;
						Select(f, Referral);
						// The referral row is blue in this family, so Update only reports that
						// there is nothing to update.
						FormDriver.Click(f, "UpdateButton");
					})
					.Answer("OK", "There isn't any information to update")
					.On(Dialog, f =>
					{
						Select(f, Demographics);
						Type(f, "last", "Smyth");
						// Leaving the edited row raises the prompt, and No keeps the edit.
						Select(f, Alerts);
					})
					.Answer("No", "If you continue, the changes will be lost")
					.On(Dialog, f => FormDriver.Click(f, "CloseButton"))
					.Answer("No", "If you continue, the changes will be lost")
					.On(Dialog, f =>
					{
						// The dialog is still open after No, so Close did not go ahead.
						openAfterNo = f.Visible;
						FormDriver.Field<CheckBox>(f, "MarkResponsesAsUpdatedCheckEditor").Checked = true;
						FormDriver.Click(f, "CloseButton");
					})
					.Answer("Yes", "If you continue, the changes will be lost")
					.Run(() => Show(2, 1));

				Assert.False(preset);
				Assert.True(openAfterNo);
				// The check set just before Close is saved, even though Yes discarded the typed
				// edit.
				Assert.True(new QResponseSetRecord(1).PatientInfoHasUpdated);
				// The discarded last-name edit was never written.
				Assert.Equal("Smith", new Patient(2).LastName);
				// No lock file remains for response set 1 after the dialog closes.
				Assert.False(System.IO.File.Exists(System.IO.Path.Combine(data.Folder, "QResponseSetRecord_1.lck")));
			}
		}
	
		/// <summary>Nothing is written when another patient has the SSN typed, or when another workstation has the record open; another patient's response set is not opened.</summary>
		[Fact]
		public void Update_IsRefused_ForAnotherPatientsSSN_AndForARecordOpenElsewhere()
		{
			using (TestData data = new TestData())
			{
				Family(data);
				int rc = 0;
				// Response set 1 belongs to patient 2, so Start refuses it for patient 1 and
				// returns 1 without showing the dialog.
				new FormDriver().Run(() => rc = Start.Program.Main(new[] { "update-patient-info", "1", "1" }));
				Assert.Equal(1, rc);
				Rallato.PORep.FamilyFile.PatientRecord johnOpenElsewhere = new Rallato.PORep.FamilyFile.PatientRecord(1);
				// John's SSN is typed into Mary's demographics answer, so the update is refused
				// after the address prompt.
				new FormDriver().On(Dialog, f => { Type(f, "ssn", "111223333"); FormDriver.Click(f, "UpdateButton"); })
					.Answer("Yes", "will be used to update")
					.On("AddressChanged", f => f.DialogResult = DialogResult.OK)
					.Answer("OK", "another patient has the same SS#")
					.On(Dialog, f => Select(f, RespParty))
					.Answer("Yes", "If you continue, the changes will be lost")
					.On(Dialog, f =>
					{
						// Locks John's record from outside just before Update, so the
						// head-of-house change meets a record open elsewhere.
						Assert.True(johnOpenElsewhere.BeginEdit());
						Tool(f, "Change Family File for Displayed Family Member");
						FormDriver.Click(f, "UpdateButton");
					})
					.Answer("Yes", "head-of-house")
					.Answer("OK", "being updated at another workstation")
					.On(Dialog, f => FormDriver.Click(f, "CloseButton"))
					.Run(() => Show(2, 1));
				// Releases the outside lock once the dialog has closed.
				johnOpenElsewhere.CancelEdit();

				// Mary keeps her SSN and shared street, so the refused update wrote nothing, the
				// new address included.
				Assert.Equal(new[] { "222334444", "12 Oak Street" }, new[] { new Patient(2).SSN, new Patient(2).Address.Street });
				// John's license is unchanged after the blocked update.
				Assert.Equal("D1234567", new Patient(1).DriversLicense);
			}
		}
	}
}
