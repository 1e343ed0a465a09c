/*
 * Exposes the player's combined rank, rank progress and mythic rating update, along with calls for
 * rank info, season detail and payouts, and an event raised with CombinedRankInfo.
 */
using System;
using Core.Shared.Code.ClientModels;
using Vellerel.Arena.Promises;
using Vellerel.Mtga.FrontDoorModels;

namespace Alvivik.Mtga.Network.ServiceWrappers
{
	public interface IPlayerRankServiceWrapper
	{
		CombinedRankInfo CombinedRank { get; set; }
		RankProgress RankProgress { get; }
		MythicRatingUpdated MythicRatingUpdated { get; }
		Promise<CombinedRankInfo> GetPlayerRankInfo();
		Promise<Client_SeasonAndRankInfo> GetSeasonAndRankDetail();
		Promise<EventAndSeasonPayouts> GetEventAndSeasonPayouts();
		event Action<CombinedRankInfo> OnCombinedRankUpdated;
	}
}
