/*
 * Stand-in for Infragistics.Shared (Infragistics shared base library). The project imports the
 * namespace but uses none of its types; this empty class is what makes the namespace exist.
 */
namespace Infragistics.Shared
{
	public static class SharedNamespace
	{
	}
}
