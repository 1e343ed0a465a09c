/*
 * Declares store operations that return Promises: collections, store status, purchases,
 * entitlements and voucher definitions, plus an event raised with an EmoteCatalog.
 */
using System;
using System.Collections.Generic;
using Vellerel.Arena.Promises;
using Vellerel.Mtga.FrontDoorModels;
using Alvivik.Mtga.Client.Models.Catalog;
using Alvivik.Mtga.Client.Models.Mercantile;

namespace Alvivik.Mtga.Network.ServiceWrappers
{
	public interface IMercantileServiceWrapper
	{
		Promise<MercantileCollections> GetMercantileCollections();
		Promise<ClientStoreStatus> GetStoreStatus();
		/// <summary>
		/// customTokenId defaults to null and can be omitted.
		/// </summary>
		Promise<InventoryInfoShared> PurchaseProduct(StoreItem item, int quantity, Client_PurchaseCurrencyType paymentType, string customTokenId = null);
		event Action<EmoteCatalog> OnEmoteCatalogUpdated;
        Promise<Client_EntitlementsResponse> CheckEntitlements(bool shouldRetry);
        Promise<List<Client_VoucherDefinition>> GetVoucherDefinitions();
	}
}
