/*
 * Effect-type names for modified type, color, power and toughness, added abilities and controller
 * changes, kept as constants for matching annotation strings.
 */
namespace GreClient.Rules.Annotations
{
	public static class AnnotationConstants
	{
		public const string EFFECT_TYPE_MOD_TYPE = "Effect_ModifiedType";
		public const string EFFECT_TYPE_MOD_COLOR = "Effect_ModifiedColor";
		public const string EFFECT_TYPE_MOD_POWER = "Effect_ModifiedPower";
		public const string EFFECT_TYPE_MOD_TOUGHNESS = "Effect_ModifiedToughness";
		/// <summary>
		/// A combined power-and-toughness change has its own name, separate from the single-stat
		/// names.
		/// </summary>
		public const string EFFECT_TYPE_MOD_POW_TOUGHNESS = "Effect_ModifiedPowerAndToughness";
		public const string EFFECT_TYPE_ADDED_ABILITY = "Effect_AddedAbility";
		public const string EFFECT_TYPE_CONTROLLER_CHANGED = "Effect_ControllerChanged";
	}
}
