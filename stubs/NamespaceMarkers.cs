/*
 * Namespaces of third-party libraries (Infragistics, crPrint) that the project's files import
 * without using a type from them; each holds only a marker so the imports compile.
 */

namespace Infragistics.Shared
{
	/// <summary>Makes the namespace exist for the files that import it.</summary>
	public static class NamespaceMarker { }
}



namespace Infragistics.Win.UltraWinToolTip
{
	/// <summary>Makes the namespace exist for the files that import it.</summary>
	public static class NamespaceMarker { }
}

namespace crPrint
{
	/// <summary>Makes the namespace exist for the files that import it.</summary>
	public static class NamespaceMarker { }
}
