/*
 * Declares an empty class with no members, so it carries no data and no behaviour.
 */
namespace ReferenceMap
{
	public class Reference
	{
	}
}
