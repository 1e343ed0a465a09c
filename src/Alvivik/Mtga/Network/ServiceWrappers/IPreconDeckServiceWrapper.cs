/*
 * Returns precon decks synchronously by Guid or by description, while EnsurePreconDecks returns a
 * Promise of a Guid-keyed dictionary of decks.
 */
using System;
using System.Collections.Generic;
using Vellerel.Arena.Promises;
using Vellerel.Mtga.Decks;

namespace Alvivik.Mtga.Network.ServiceWrappers
{
	public interface IPreconDeckServiceWrapper
	{
		Client_Deck GetPreconDeck(Guid id);
		Client_Deck GetPreconDeckByDescription(string description);
		Promise<Dictionary<Guid, Client_Deck>> EnsurePreconDecks();
	}
}
