/*
 * Serializable enum of direct-game challenge kinds covering plain, brawl, limited and alchemy
 * games and several tournament variants.
 */
using System;

namespace SharedClientCore.SharedClientCore.Code.PVPChallenge.Models
{
	[Serializable] public enum ChallengeMatchTypes
	{
		DirectGame,
		DirectGameBrawl,
		DirectGameLimited,
		DirectGameAlchemy,
		DirectGameTournamentMode,
		DirectGameTournamentLimited,
		DirectGameTournamentHistoric,
		DirectGameTournamentAlchemy,
		DirectGameTournamentExplorer
	}
}
