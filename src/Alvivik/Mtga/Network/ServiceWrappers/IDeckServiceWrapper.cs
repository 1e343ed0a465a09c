/*
 * Declares deck operations that each return a Promise: list all deck summaries, load one deck's
 * contents by Guid, delete one deck, and create or update a Client_Deck, both of which yield a
 * summary.
 */
using System;
using System.Collections.Generic;
using Vellerel.Unification.Models.Deck;
using Vellerel.Arena.Promises;
using Vellerel.Mtga.Decks;

namespace Alvivik.Mtga.Network.ServiceWrappers
{
	public interface IDeckServiceWrapper
	{
        Promise<List<Client_DeckSummary>> RefreshAllDecks();
        Promise<Client_DeckContents> LoadDeckContents(Guid id);
        Promise<bool> DeleteDeck(Guid deckId);
        Promise<Client_DeckSummary> CreateDeck(Vellerel.Mtga.Decks.Client_Deck deck, string context);
		Promise<Client_DeckSummary> UpdateDeck(Vellerel.Mtga.Decks.Client_Deck deck, DeckActionType actionType);
	}
}
