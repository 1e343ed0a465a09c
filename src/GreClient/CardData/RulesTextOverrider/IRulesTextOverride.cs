/*
 * Contract that supplies replacement rules text for a card, given the text color settings, and is
 * held by ICardDataAdapter.RulesTextOverride.
 */
using Vellerel.Mtga.FrontDoor;
using Alvivik.Mtga.Cards.Database;
using Alvivik.Mtgo.Gre.External.Messaging;

namespace GreClient.CardData.RulesTextOverrider
{
    public interface IRulesTextOverride
    {
	    string GetOverride(CardTextColorSettings textColorSettings);
    }
}
