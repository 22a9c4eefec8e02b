/*
 * Vendor namespaces that the Update Patient Info form imports without using a type from them; each
 * holds only a marker so the imports compile.
 */

namespace Rallato.PORep.Misc.Reporting
{
	/// <summary>Makes the namespace exist for the files that import it.</summary>
	public static class NamespaceMarker { }
}

namespace Rallato.POAssist.PatientData
{
	/// <summary>Makes the namespace exist for the files that import it.</summary>
	public static class NamespaceMarker { }
}

namespace Rallato.POAssist.OfficeData
{
	/// <summary>Makes the namespace exist for the files that import it.</summary>
	public static class NamespaceMarker { }
}

namespace Rallato.ProgNoteSetup
{
	/// <summary>Makes the namespace exist for the files that import it.</summary>
	public static class NamespaceMarker { }
}
