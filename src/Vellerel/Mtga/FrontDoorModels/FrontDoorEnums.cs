/*
 * Enums for drafts, catalogs, events, matches, presence, currency, quests, ranks and vanity items.
 * Several share member names with enums elsewhere in the document but not their numbers, so values
 * have to be mapped by name, not cast.
 */
namespace Vellerel.Mtga.FrontDoorModels
{
    /// <summary>
    /// Success is 0, so an unset result reads as Success; the error members run from 1 to 6 and
    /// Unknown is 7.
    /// </summary>
    public enum BotDraftCmdResult
    {
        Success = 0,
        Error_DraftNotFound = 1,
        Error_DraftDefinitionNotFound = 2,
        Error_DraftAlreadyExists = 3,
        Error_BadPick = 4,
        Error_GeneratingPacks = 5,
        Error_DraftInactive = 6,
        Unknown = 7,
    }

    /// <summary>
    /// Matches BundleItemType for ArtStyle through Card (0 to 4), then diverges: Emote is 5 here
    /// and 12 there.
    /// </summary>
    public enum CatalogType
    {
        ArtStyle = 0,
        Avatar = 1,
        Sleeve = 2,
        Pet = 3,
        Card = 4,
        Emote = 5,
        Bundle = 6,
        Sale = 7,
        Economic = 8,
        Invalid = 9,
    }

    public enum DraftStatus
    {
        None = 0,
        PickNext = 1,
        Completed = 2,
    }

    public enum MDNEFormatType
    {
        Invalid = 0,
        Draft = 1,
        Sealed = 2,
        Constructed = 3,
    }

    public enum MDNEventState
    {
        Active = 0,
        NotActive = 1,
        ForceActive = 2,
    }

    public enum MatchType
    {
        Queue = 0,
        Familiar = 1,
        NPE = 2,
    }

    public enum PlayerEventModule
    {
        None = 0,
        Join = 1,
        Pay = 2,
        PayEntry = 3,
        Draft = 4,
        Choice = 5,
        DeckSelect = 6,
        TransitionToMatches = 7,
        WinLossGate = 8,
        WinNoGate = 9,
        ClaimPrize = 10,
        Complete = 11,
        NPEUpdate = 12,
        HumanDraft = 13,
        Jumpstart = 14,
    }

    public enum PlayerEventState
    {
        PreMatch = 0,
        ReadyToMatch = 1,
        DoneWithMatches = 2,
        Completed = 3,
    }

    public enum PresenceStatusId
    {
        None = 0,
        Offline = 1,
        Online = 2,
        Busy = 3,
    }

    public enum PurchaseCurrencyType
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
        Voucher = 10,
    }

    /// <summary>
    /// Starts at 1, so an unset field holds 0, which no member names.
    /// </summary>
    public enum QuestPoolEnum
    {
        Default = 1,
        Promotional = 2,
        EpicQuests = 3,
    }

    /// <summary>
    /// None is -1 and Spark is 0, so an unset field reads as Spark; comparisons use the numbers, so
    /// Gold &lt; Platinum is true.
    /// </summary>
    public enum RankingClassType
    {
        None = -1,
        Spark = 0,
        Bronze = 1,
        Silver = 2,
        Gold = 3,
        Platinum = 4,
        Diamond = 5,
        Master = 6,
        Mythic = 7,
    }

    public enum VanityItemType
    {
        cardback = 0,
        avatar = 1,
        pet = 2,
        emote = 3,
    }
}
