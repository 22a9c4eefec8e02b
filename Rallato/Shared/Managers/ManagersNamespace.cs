/*
 * Rallato.Shared.Managers holds the practice program's shared managers. The questionnaire imports
 * the namespace but uses nothing of it; this empty class is what makes the namespace exist.
 */
namespace Rallato.Shared.Managers
{
	public static class ManagersNamespace
	{
	}
}
