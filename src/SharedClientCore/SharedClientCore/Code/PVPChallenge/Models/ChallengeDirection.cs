/*
 * Serializable enum of challenge directions, with None as the zero default.
 */
using System;

namespace SharedClientCore.SharedClientCore.Code.PVPChallenge.Models
{
	[Serializable] public enum ChallengeDirection
	{
		None,
		Incoming,
		Outgoing
	}
}
