/*
 * Struct pairing an affector and ability with a list of flagged reasons, where the nested
 * ReasonType starts at Undefined, the zero default.
 */
using System.Collections.Generic;

namespace GreClient.Rules
{
    public struct ShouldntPlayData
    {
        public uint AffectorId;
        public uint AbilityId;
        public IReadOnlyList<ReasonType> Reasons;

        public enum ReasonType
        {
            Undefined,
            Legendary,
            UnpayableCost,
            AdaptHasCounters,
            WouldSacrificeSource,
            EntersTapped,
            StartingPlayer,
            WouldReturnSource
        }
    }
}
