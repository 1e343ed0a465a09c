using System;

namespace GreClient.Network
{
	[Serializable] public enum PlayerType
    {
        /// <summary>
        /// You is the local player; Bot and Human describe other players.
        /// </summary>
        You,
		/// <summary>
		/// This value is provided by MDN and used to represent a computer controlled player
		/// </summary>
		Bot,
		/// <summary>
		/// This value is provided by MDN and used to represent a human
		/// </summary>
		Human
    }
}
