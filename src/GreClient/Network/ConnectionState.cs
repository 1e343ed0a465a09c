/*
 * Serializable enum of connection states, read through IMatchConnection.State, with None as
 * default.
 */
using System;

namespace GreClient.Network
{
	[Serializable] public enum ConnectionState
	{
		None,
		Connecting,
		Connected,
		Disconnected,
		Failed
	}
}
