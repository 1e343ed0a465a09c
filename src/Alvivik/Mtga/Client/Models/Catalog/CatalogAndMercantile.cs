/*
 * Catalog and store enums. Several resemble each other but number their members differently, so
 * casting one to another by value mismatches; TreasureType carries StringEnumConverter, so
 * Json.NET writes its member names.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Alvivik.Mtga.Client.Models.Catalog
{
    public enum BundleDuplicateStrategy
    {
        Allow = 0,
        Prevent = 1,
        Prorate = 2,
    }

    public enum BundleItemType
    {
        ArtStyle = 0,
        Avatar = 1,
        Sleeve = 2,
        Pet = 3,
        Card = 4,
        Gold = 5,
        Gem = 6,
        WildCard = 7,
        Booster = 8,
        SealedToken = 9,
        DraftToken = 10,
        Invalid = 11,
        Emote = 12,
    }

    public enum CatalogState
    {
        Enabled = 0,
        Disabled = 1,
    }

    public enum ItemSource
    {
        Upcoming = 0,
        Invisible = 1,
        None = 2,
        Bundle = 3,
        SKU = 4,
        Event = 5,
        Mastery = 6,
        Code = 7,
    }
}

namespace Alvivik.Mtga.Client.Models.Mercantile
{
    /// <summary>
    /// Same strategy names as BundleDuplicateStrategy, shifted up by one with None at 0: casting
    /// BundleDuplicateStrategy.Allow (0) gives BundleStrategy.None.
    /// </summary>
    public enum BundleStrategy
    {
        None = 0,
        Allow = 1,
        Prevent = 2,
        Prorate = 3,
    }

    public enum Client_PurchaseCurrencyType
    {
        None = 0,
        RMT = 1,
        Gold = 2,
        Gem = 3,
        wcCommon = 4,
        wcUncommon = 5,
        wcRare = 6,
        wcMythicRare = 7,
        SealedToken = 8,
        DraftToken = 9,
        /// <summary>
        /// The numbering skips 10, so a cast from 10 yields an unnamed value; PurchaseCurrencyType
        /// uses 10 for Voucher and has no Ticket.
        /// </summary>
        Ticket = 11,
        CustomToken = 12,
    }

    /// <summary>
    /// No member is 0, yet an unset field of this type holds 0, which names none of them.
    /// </summary>
    public enum Client_RMTPlatform
    {
        Xsolla = 1,
        Apple = 2,
        Android = 3,
        Tencent = 4,
        Steam = 5,
    }

    /// <summary>
    /// Json.NET writes names such as "ArtSkin" instead of numbers, so renaming a member changes the
    /// JSON while renumbering does not.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum TreasureType
    {
        Invalid = 0,
        Gold = 1,
        Gem = 2,
        EarnedGem = 3,
        Booster = 4,
        Card = 5,
        TreasureChest = 6,
        WildCard = 7,
        PreConDeckCopy = 8,
        SealedToken = 9,
        DraftToken = 10,
        IndividualCardReward = 11,
        ArtSkin = 12,
        Voucher = 13,
        GrantEntirePreConDeck = 14,
        SetMasteryProgress = 15,
        ProgressionTierUpgrade = 16,
        CustomToken = 17,
        ArtStyle = 18,
        Avatar = 19,
        Sleeve = 20,
        Pet = 21,
        Emote = 22,
    }
}
