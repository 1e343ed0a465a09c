/*
 * Enum of contexts that a client-side selection can belong to.
 */
namespace GreClient.Rules
{
	public enum ClientSelectionContext
	{
		Keyword,
		Mulligan,
		Explore,
		Transform,
		CastingTime
	}
}
