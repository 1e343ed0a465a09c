/*
 * Serializable enum of challenge states, with None as the zero default.
 */
using System;

namespace SharedClientCore.SharedClientCore.Code.PVPChallenge.Models
{
	[Serializable] public enum ChallengeState
	{
		None,
		Sent,
		Received,
		Accepted,
		OpponentReady,
		Canceled,
		Joined
	}
}
