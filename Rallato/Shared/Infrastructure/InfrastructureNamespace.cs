/*
 * Rallato.Shared.Infrastructure holds the practice program's shared plumbing. The questionnaire
 * imports the namespace but uses nothing of it; this empty class is what makes the namespace exist.
 */
namespace Rallato.Shared.Infrastructure
{
	public static class InfrastructureNamespace
	{
	}
}
