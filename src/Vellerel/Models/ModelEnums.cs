/*
 * Shared model enums for deck card counts, client platforms, sideboard behavior and inventory
 * update sources; InventoryUpdateSource goes to and from JSON by member name through
 * StringEnumConverter.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Vellerel.Models
{
    /// <summary>
    /// None is 0 and is what an unset field holds.
    /// </summary>
    public enum CardCountRule
    {
        None = 0,
        Singleton = 1,
        UnrestrictedCardCounts = 2,
    }

    /// <summary>
    /// Invalid is -1, below the default, so an unset field holds Undefined (0), and a check for
    /// Invalid won't catch it.
    /// </summary>
    public enum ClientPlatform
    {
        Invalid = -1,
        Undefined = 0,
        UnityEditor = 1,
        Windows = 2,
        Mac = 3,
        iPad = 4,
        iPhone = 5,
        AndroidTablet = 6,
        AndroidPhone = 7,
        Gatewatch = 8,
        Tool = 9,
    }

    public enum FormatSideboardBehavior
    {
        Normal = 0,
        CompanionOnly = 1,
    }

    /// <summary>
    /// Json.NET writes names such as "QuestReward", so renaming a member changes the JSON, while
    /// the integers 0 to 43 matter only for casts and stored numbers.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum InventoryUpdateSource
    {
        Unknown = 0,
        QuestReward = 1,
        DailyWins = 2,
        WeeklyWins = 3,
        LoginGrant = 4,
        BattlePassLevelUp = 5,
        BattlePassLevelMasteryTree = 6,
        EarlyPlayerProgressionLevelUp = 7,
        EarlyPlayerProgressionMasteryTree = 8,
        ProgressionRewardTierAdd = 9,
        RenewalReward = 10,
        MercantilePurchase = 11,
        MercantileChestPurchase = 12,
        MercantileBoosterPurchase = 13,
        EventReward = 14,
        RedeemVoucher = 15,
        ModifyPlayerInventory = 16,
        OpenChest = 17,
        MassOpenChest = 18,
        BasicLandSetUpdate = 19,
        CompleteVault = 20,
        CosmeticPurchase = 21,
        WildCardRedemption = 22,
        BoosterOpen = 23,
        StarterDeckUpgrade = 24,
        RankedSeasonReward = 25,
        EventPayEntry = 26,
        BannedCardGrant = 27,
        RestrictedCardGrant = 28,
        EventEntryReward = 29,
        CatalogPurchase = 30,
        CampaignGraphReward = 31,
        EventRefundEntry = 32,
        Cleanup = 33,
        IdEmpotentLoginGrant = 34,
        CustomerSupportGrant = 35,
        EntryReward = 36,
        EventGrantCardPool = 37,
        CampaignGraphPayoutNode = 38,
        CampaignGraphAutomaticPayoutNode = 39,
        CampaignGraphPurchaseNode = 40,
        CampaignGraphTieredRewardNode = 41,
        AccumulativePayoutNode = 42,
        Letter = 43,
    }
}
