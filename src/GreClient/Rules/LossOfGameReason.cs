/*
 * Enum of game-loss reasons, where None is -1, so LifeTotal is 0.
 */
namespace GreClient.Rules
{
	public enum LossOfGameReason
	{
		None = -1,
		LifeTotal,
		DrawFromEmptyLib,
		GameEffect,
		Concede,
		Poison,
		Other,
	}
}
