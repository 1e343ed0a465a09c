/*
 * Serializable enum that marks an ability as normal, added or removed, and is paired with
 * abilities in card data.
 */
using System;

namespace GreClient.CardData {
	[Serializable] public enum AbilityState {
		Normal,
		Added,
		Removed
	}
}
