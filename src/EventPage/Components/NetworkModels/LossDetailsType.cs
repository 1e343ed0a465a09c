/*
 * Serializable enum of three loss-detail kinds for event data.
 */
using System;

namespace EventPage.Components.NetworkModels {
	[Serializable] public enum LossDetailsType {
		LossSlots, 
		PlayUntilEventEnds, 
		PlayMaxGames, 
	}
}
