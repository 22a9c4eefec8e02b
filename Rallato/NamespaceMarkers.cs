/*
 * Vendor namespaces that the project's files import without using a type from them; each holds
 * only a marker so the imports compile.
 */

namespace Customizer
{
	/// <summary>Makes the namespace exist for the files that import it.</summary>
	public static class NamespaceMarker { }
}

namespace Persist
{
	/// <summary>Makes the namespace exist for the files that import it.</summary>
	public static class NamespaceMarker { }
}

namespace PORep
{
	/// <summary>Makes the namespace exist for the files that import it.</summary>
	public static class NamespaceMarker { }
}

namespace Rallato.AssistantData
{
	/// <summary>Makes the namespace exist for the files that import it.</summary>
	public static class NamespaceMarker { }
}

namespace Rallato.Common.Extension_Methods
{
	/// <summary>Makes the namespace exist for the files that import it.</summary>
	public static class NamespaceMarker { }
}

namespace Rallato.CoreData
{
	/// <summary>Makes the namespace exist for the files that import it.</summary>
	public static class NamespaceMarker { }
}


namespace Rallato.Persist.Exceptions
{
	/// <summary>Makes the namespace exist for the files that import it.</summary>
	public static class NamespaceMarker { }
}

namespace Rallato.POHubCustomizer
{
	/// <summary>Makes the namespace exist for the files that import it.</summary>
	public static class NamespaceMarker { }
}

namespace Rallato.PORep.Economics
{
	/// <summary>Makes the namespace exist for the files that import it.</summary>
	public static class NamespaceMarker { }
}

namespace Rallato.PORep.Patient
{
	/// <summary>Makes the namespace exist for the files that import it.</summary>
	public static class NamespaceMarker { }
}

namespace Rallato.PORep.People
{
	/// <summary>Makes the namespace exist for the files that import it.</summary>
	public static class NamespaceMarker { }
}

namespace Rallato.ReportBase.Reporting
{
	/// <summary>Makes the namespace exist for the files that import it.</summary>
	public static class NamespaceMarker { }
}

namespace Rallato.Shared.DataAccess.ListMod
{
	/// <summary>Makes the namespace exist for the files that import it.</summary>
	public static class NamespaceMarker { }
}

namespace Rallato.Shared.EconomicsEngine
{
	/// <summary>Makes the namespace exist for the files that import it.</summary>
	public static class NamespaceMarker { }
}

namespace Rallato.Shared.TreatmentBill
{
	/// <summary>Makes the namespace exist for the files that import it.</summary>
	public static class NamespaceMarker { }
}
