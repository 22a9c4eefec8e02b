/*
 * The questionnaire's codes: question types, the answer codes of the patient, employer, insurance
 * and responsible-party fields, and the respondent and new-form kinds. Where two name sets are used
 * for one code, the second name is an alias of the first. The names of one value are declared in the
 * order that makes ToString give the first name (the XML element name): enum names are looked up by
 * a binary search over the members in declaration order, so the alias stands before or after it.
 * The answer code ranges of the patient, employer, insurance and responsible-party fields are
 * disjoint, and none is a general answer code (eResponseTypes).
 */
namespace Rallato.Questionnaire
{
	/// <summary>
	/// Question type codes, stored as QQuestionRecord.QuestionType and written as the XML type
	/// attribute; the name (not its PI_/GeneralQ alias) is the XML element name. 21-39 are the
	/// patient-information sections.
	/// </summary>
	public enum eQuestionTypes : short
	{
		BlankLine = 1,
		Separator = 2,
		BodyText = 3,
		HeaderText = 4,
		SubHeaderText = 5,
		CondensedText = 6,
		NoteText = 7,
		GeneralQ = NoteText,
		ShortText = 8,
		DateText = 9,
		YesNo = 10,
		Number = 11,
		Amount = 12,
		OneChoiceList = 13,
		CheckboxList = 14,
		Confirmation = 15,
		SignatureAndDate = 16,
		PageBreak = 17,
		PatientAll = 21,
		PI_AllInfoQ = PatientAll,
		PatientBrief = 22,
		PI_BriefInfoQ = PatientBrief,
		PI_NameInfoQ = PatientName,
		PatientName = 23,
		PI_AddressInfoQ = PatientAddress,
		PatientAddress = 24,
		PI_PhoneInfoQ = PatientPhone,
		PatientPhone = 25,
		MedicalAlerts = 26,
		PI_MedicalAlertQ = MedicalAlerts,
		Referral = 27,
		PI_MembershipInfoQ = Referral,
		RespPartyAll = 28,
		PI_AllRespPartyQ = RespPartyAll,
		RespPartyBrief = 29,
		PI_BriefRespPartyQ = RespPartyBrief,
		PI_NameRespPartyQ = RespPartyName,
		RespPartyName = 30,
		PI_EmployerInfoQ = Employer,
		Employer = 31,
		PI_BillPrimInsQ = PriDentInsAll,
		PriDentInsAll = 32,
		PriDentInsBrief = 33,
		PI_BriefBillPrimInsQ = PriDentInsBrief,
		SecDentInsAll = 34,
		PI_BillSecInsQ = SecDentInsAll,
		SecDentInsBrief = 35,
		PI_BriefBillSecInsQ = SecDentInsBrief,
		PriMedInsAll = 36,
		PI_MedPrimInsQ = PriMedInsAll,
		PriMedInsBrief = 37,
		PI_BriefMedPrimInsQ = PriMedInsBrief,
		SecMedInsAll = 38,
		PI_MedSecInsQ = SecMedInsAll,
		SecMedInsBrief = 39,
		PI_BriefMedSecInsQ = SecMedInsBrief
	}

	/// <summary>Answer codes of the patient fields (the lower-case names are the XML names, the others aliases).</summary>
	public enum ePatientResponseTypes : short
	{
		medalerts = 26,
		referral = 27,
		last = 40,
		LastName = last,
		FirstName = first,
		first = 41,
		mi = 42,
		MI = mi,
		preferred = 43,
		PreferredName = preferred,
		title = 44,
		Title = title,
		gender = 45,
		Gender = gender,
		FamPos = status,
		status = 46,
		bday = 47,
		DOB = bday,
		email = 48,
		Email = email,
		Street = street1,
		street1 = 49,
		Street2 = street2,
		street2 = 50,
		City = city,
		city = 51,
		state = 52,
		State = state,
		zip = 53,
		Zip = zip,
		Phone = home,
		home = 54,
		work = 55,
		WorkPhone = work,
		ext = 56,
		WorkExt = ext,
		call = 57,
		BestTime = call,
		mobile = 58,
		Cell = mobile,
		SS = ssn,
		ssn = 59,
		Fax = fax,
		fax = 60,
		Other = other,
		other = 61,
		prevvisit = 62,
		Date = prevvisit,
		license = 63,
		Driver_License = license,
		chart = 64,
		len = 65
	}

	/// <summary>Answer codes of the employer fields.</summary>
	public enum eEmployerResponseTypes : short
	{
		headofhouse = 70,
		name = 71,
		Name = name,
		street1 = 72,
		Street1 = street1,
		street2 = 73,
		Street2 = street2,
		city = 74,
		City = city,
		state = 75,
		State = state,
		zip = 76,
		Zip = zip,
		phone = 77,
		Phone = phone
	}

	/// <summary>Answer codes of the insurance plan fields.</summary>
	public enum eInsuranceResponseTypes : short
	{
		Relationship = relationship,
		relationship = 80,
		ID = id,
		id = 81,
		Group = group,
		group = 82,
		street1 = 83,
		Street = street1,
		street2 = 84,
		Street2 = street2,
		city = 85,
		City = city,
		State = state,
		state = 86,
		Zip = zip,
		zip = 87,
		name = 89,
		PlanName = name
	}

	/// <summary>Who fills the form in.</summary>
	public enum FormRespondentTypes
	{
		rtPatient = Patient,
		Patient = 1,
		Provider_Staff = 2,
		rtProviderStaff = Provider_Staff
	}

	/// <summary>How an edit session of a form was started.</summary>
	public enum NewQFormTypes
	{
		nfAllNew = New,
		New = 0,
		ShallowCopy = 1,
		Edit = 2,
		EditNewVersion = Revise,
		Revise = 3,
		Modify = 4,
		EditSameVersion = Modify
	}

	/// <summary>Answer code of the responsible-party checkbox (int: unboxed as int when parsed).</summary>
	public enum eResponsiblePartyResponseTypes
	{
		headofhouse = 90
	}

	/// <summary>General answer codes that the answer comparison treats specially (the question type codes).</summary>
	public enum eResponseTypes : short
	{
		IS_DATE = 9,
		ChoiceList = 13,
		Confirmation = 15
	}
}
