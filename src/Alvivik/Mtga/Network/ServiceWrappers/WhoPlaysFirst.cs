/*
 * Selects who plays first in a private game challenge; Random is 0, so it is the enum's default
 * value.
 */
namespace Alvivik.Mtga.Network.ServiceWrappers
{
	public enum WhoPlaysFirst
	{
		Random = 0,
		LocalPlayer = 1,
		Opponent = 2
	}
}
