/*
 * Serializable enum of three card art sizes, with Normal as the zero default.
 */
using System;

namespace GreClient.CardData {
	[Serializable] public enum CardArtSize {
		Normal,
		Large,
		Full
	}
}
