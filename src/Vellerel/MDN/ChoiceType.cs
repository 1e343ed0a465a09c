using System;

namespace Vellerel.MDN
{
	/// <summary>
	/// Type of choice player made for pick decision
	/// </summary>
	[Serializable] public enum ChoiceType
	{
		/// <summary>
		/// The kind of pick the player made: a whole deck or a JumpStart packet.
		/// </summary>
		Deck,

		JumpStartPacket
	}
}
