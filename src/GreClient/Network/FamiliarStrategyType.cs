/*
 * Serializable enum of strategy kinds, with None as the zero default.
 */
using System;

namespace GreClient.Network
{
	[Serializable] public enum FamiliarStrategyType
	{
		None,
		Generic,
		Goldfish,
		Random,
	}
}
