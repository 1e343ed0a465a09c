/*
 * Declares the player's inventory state and calls: the inventory object, uint-keyed count
 * dictionaries for cards, update reports, and change events for gems, gold and boosters. Requests
 * fetch player cards by a cache version, redeem wildcards, open boosters and complete the vault,
 * each returning a Promise.
 */
using System;
using System.Collections.Generic;
using Vellerel.Arena.Promises;
using Vellerel.MDN;
using Vellerel.Mtga.FrontDoorModels;
using Vellerel.Mtga.Inventory;
using Vellerel.Unification.Models.Player;

namespace Alvivik.Mtga.Network.ServiceWrappers
{
    public interface IInventoryServiceWrapper
    {
        /// <summary>
        /// Unlike the event members, these are plain settable delegates, so assigning one replaces
        /// any handler set before.
        /// </summary>
        Action OnInventoryUpdated { get; set; }
        Action OnCardsUpdated { get; set; }
        Action PublishEvents { get; set; }

        event Action<int> GemsChanged;
        event Action<int> GoldChanged;
        event Action<List<ClientBoosterInfo>> BoostersChanged;
        
        ClientPlayerInventory Inventory { get; set; }
        Dictionary<uint, int> Cards { get; set; }
        Dictionary<uint, int> newCards { get; set; }
        Dictionary<uint, int> CardsToTagNew { get; set; }

        List<ClientInventoryUpdateReportItem> Updates { get; }
       
        void OnReconnect();
		void OnInventoryInfoUpdated_AWS(InventoryInfoShared obj);

        Promise<CardsAndCacheVersion> GetPlayerCards(int playerCardsVersion);
        Promise<InventoryInfo> RedeemWildcards(WildcardBulkRequest request);
        
        Promise<InventoryInfoShared> CrackBooster(string boosterCollationId, int numBoostersToOpen);
        Promise<bool> CompleteVault();
    }
}
