/*
 * Rallato.POAssist.Masks holds the practice program's input masks. The questionnaire imports the
 * namespace but uses none of them; this empty class is what makes the namespace exist.
 */
namespace Rallato.POAssist.Masks
{
	public static class MaskNamespace
	{
	}
}
