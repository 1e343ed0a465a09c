/*
 * Declares store listing queries that pass cache versions: listings per EListingType, active SKUs,
 * or both together in one call.
 */
using Vellerel.Arena.Promises;

using System.Collections.Generic;
using Vellerel.Unification.Models.Mercantile;

namespace Alvivik.Mtga.Network.ServiceWrappers
{
	public interface IListingServiceWrapper
	{
		Promise<GetListingsV4Response> GetEntriesByType(Dictionary<EListingType, int> typesAndCacheVersions);
        Promise<GetSkusResponseV2> GetActiveSkus(int cacheVersion);
        Promise<GetSkusAndListingsResponse> GetSkusAndListings(int skusCacheVersion, Dictionary<EListingType, int> listingTypesAndCacheVersions);
	}
}
