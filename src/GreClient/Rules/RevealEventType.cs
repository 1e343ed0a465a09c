/*
 * Serializable enum of reveal event kinds: create, delete and reveal.
 */
using System;

namespace GreClient.Rules {
	[Serializable] public enum RevealEventType {
		Create,
		Delete,
		Reveal
	}
}
