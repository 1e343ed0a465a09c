/*
 * Declares match connection hooks and requests. Paired Register and Unregister methods cover
 * forced drops, direct challenge mismatches, match creation, connect failures and auth failures.
 * Other calls fetch match results, leave a match queue, and send or cancel a private game
 * challenge. GetMatchResults returns a Task, while the other requests return a Promise of string.
 */
using System;
using System.Threading.Tasks;
using Vellerel.Arena.Enums.System;
using Vellerel.Arena.Promises;
using Vellerel.Mtga.Decks;
using Vellerel.Mtga.FrontDoorModels;

namespace Alvivik.Mtga.Network.ServiceWrappers
{
	public interface IMatchdoorServiceWrapper
	{
		string SessionId { get; }
		void RegisterOnForcedDrop(Action<string> callback);
		void UnregisterOnForcedDrop(Action<string> callback);
		void RegisterOnDirectChallengeForcedDrop(Action<EDirectChallengeMismatch[]> callback);
		void UnregisterOnDirectChallengeForcedDrop(Action<EDirectChallengeMismatch[]> callback);
		void RegisterOnMatchCreated(Action<NewMatchCreatedConfig> callback);
		void UnregisterOnMatchCreated(Action<NewMatchCreatedConfig> callback);
		void RegisterOnConnectFailed(Action<string> callback);
		void UnregisterOnConnectFailed(Action<string> callback);
		void RegisterOnAuthFailed(Action<ServerErrors, string> callback);
		void UnregisterOnAuthFailed(Action<ServerErrors, string> callback);

		Task<PostMatchClientUpdate> GetMatchResults(string eventName, string matchId);
		Promise<string> DropFromMatchQueue(string eventId);
		/// <summary>
		/// playsFirst takes a WhoPlaysFirst value: Random, LocalPlayer or Opponent.
		/// </summary>
		Promise<string> PrivateGameChallenge(string opponentId, Client_Deck deck, bool isBestOf3, WhoPlaysFirst playsFirst, string mode);
		Promise<string> PrivateGameCancel(string opponentFullAccountName, string cancelSecret);
	}
}
