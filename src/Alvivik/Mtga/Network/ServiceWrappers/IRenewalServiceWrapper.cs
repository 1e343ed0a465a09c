/*
 * Declares two renewal calls, each returning a Promise: read the current renewal and redeem
 * renewal rewards.
 */
using Vellerel.Arena.Promises;
using Vellerel.Models.Renewal;

namespace Alvivik.Mtga.Network.ServiceWrappers
{
	public interface IRenewalServiceWrapper
	{
		Promise<DTO_CurrentRenewalResponse> GetCurrentRenewal();
		Promise<DTO_RedeemRenewalRewardsResponse> RedeemRenewalRewards();
	}
}
