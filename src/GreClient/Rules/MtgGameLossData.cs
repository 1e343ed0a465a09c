/*
 * Struct recording a game loss with affector and affected ids, the reason and an effect card
 * grpId.
 */
using Alvivik.Mtgo.Gre.External.Messaging;

namespace GreClient.Rules
{
    public struct MtgGameLossData
    {
        public uint AffectorId;
        public uint AffectedId;
        public LossOfGameReason Reason;
        public uint EffectCardGrpId;
    }
}
