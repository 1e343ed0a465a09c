/*
 * Enum of reference kinds with explicit values, where Invalid is 0 and no member has value 10.
 */
namespace ReferenceMap
{
	public enum ReferenceType
	{
		Invalid = 0,
		Triggered = 1,
		ParentOf = 2,
		Targeting = 3,
		LinkedTo = 4,
		Referencing = 5,
		Selecting = 6,
		TriggeringObjectSourceZone = 7,
		AbilityInstanceParentSourceZone = 8,
		DisplayedUnder = 9,
		LinkedDamage = 11,
		PendingAffector = 12
	}
}
