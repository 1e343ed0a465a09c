using Alvivik.Mtgo.Gre.External.Messaging;

namespace GreClient.Rules
{
    /// <summary>
    /// Data packaged with a ReplacementEffectData which represents an applied
    /// replacement effect.
    /// </summary>
    public struct AppliedReplacementEffectData
    {
        /// <summary>
        /// Ids of the source of the replacement, the object it changed, and the ability
        /// responsible.
        /// </summary>
        public uint AffectorId;
        public uint AffectedId;
        public uint AbilityId;

        /// <summary>
        /// Damage replacements are flagged so they can be handled apart from other replacements.
        /// </summary>
        public bool IsDamageReplacement;
    }
}
