/*
 * Enum of extra frame detail kinds, with None as the zero default.
 */
namespace GreClient.CardData {
	public enum ExtraFrameDetailType {
		None,
		AFR_MOD_ModuleNumber,
		AFR_MOD_LevelRange
	}
}
