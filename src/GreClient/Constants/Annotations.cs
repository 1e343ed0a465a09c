/*
 * Shared string constants for layered-effect types, link types and detail keys, so annotation
 * values are compared against one spelling rather than scattered literals.
 */
namespace GreClient.Constants
{
    public static class Annotations
    {
	    public const string LAYERED_EFFECT_TYPE_MUTATE_OVER = "MutateOver";
	    public const string LAYERED_EFFECT_TYPE_MUTATE_UNDER = "MutateUnder";
	    /// <summary>
	    /// Contains a hyphen, unlike the other values, so matching must use this exact spelling.
	    /// </summary>
	    public const string LAYERED_EFFECT_TYPE_RINGBEARER = "Ring-Bearer";
	    public const string CHOOSE_LINK_TYPE = "ChooseLinkType";
	    public const string TARGET_LINK_TYPE = "TargetLinkType";
	    public const string ATTRIBUTED_INSTANCE = "AttributedInstance";
	    public const string DURATION = "Duration";
	    public const string NEXT_UNTAP = "NextUntap";
	    public const string CARD_ID = "CardId";
    }
}
