/*
 * Serializable enum of card reactions, where Idle is -1, so None is 0.
 */
using System;

namespace GreClient.Rules {
	[Serializable] public enum CardReactionEnum {
		Idle = -1,
		None,
		Damage,
		ETB,
		IntensityChange,
		Attachment
	}
}
