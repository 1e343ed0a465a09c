/*
 * Comparer contract for GRE Action messages, where SetParams hands it an ability data provider
 * that its comparisons can consult.
 */
using System;
using System.Collections.Generic;
using GreClient.Rules;
using Vellerel.Mtga.FrontDoor;
using Alvivik.Mtga.Cards.Database;
using Alvivik.Mtgo.Gre.External.Messaging;

namespace GreClient.CardData {
	public interface IActionComparer : IComparer<Alvivik.Mtgo.Gre.External.Messaging.Action> {
		void SetParams(IAbilityDataProvider abilityDatabase);
	}
}
