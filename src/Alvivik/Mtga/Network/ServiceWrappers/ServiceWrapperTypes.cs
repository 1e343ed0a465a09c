/*
 * Network connection settings, client enums and service contracts. The config and params structs
 * are plain field bags, copied on assignment together with their nested BIClientInfo. Most service
 * members return a Promise of their result, while IAuthServiceWrapper.Authenticate reports through
 * two callbacks and exposes its status through separate bool queries.
 */
using System;
using System.Collections.Generic;
using Vellerel.Arena.Promises;
using Vellerel.Models;
using Vellerel.Mtga.Decks;
using Vellerel.Mtga.FrontDoorModels;
using Vellerel.Unification.Models.Events;

namespace Alvivik.Mtga.Network.ServiceWrappers
{
    public struct BIClientInfo
    {
        public string DeviceId;
        public string DeviceModel;
        public string OS;
        public string Platform;
    }

    /// <summary>
    /// Lowercase member names, so ToString yields e.g. "artskin"; cardback is 2 here but 0 in
    /// VanityItemType and ClientCosmeticItemType.
    /// </summary>
    public enum CosmeticClass
    {
        artskin = 0,
        avatar = 1,
        cardback = 2,
    }

    public enum DeckAttributes
    {
        None = 0,
        Version = 1,
        Format = 2,
        TileID = 3,
        LastUpdated = 4,
        Commander = 5,
        CardBack = 6,
        CardSkins = 7,
        FormatValid = 8,
        UnownedCards = 9,
        PreviewCards = 10,
        LastPlayed = 11,
        IsFavorite = 12,
    }

    public enum EClient_CarouselActionType
    {
        GoToScreen = 0,
        GoToStoreItem = 1,
        GoToEvent = 2,
        GoToExternalUrl = 3,
        OpenPlayBlade = 4,
        OpenStoreTab = 5,
        PlaySound = 6,
        ChangeCursor = 7,
        PlayAnimation = 8,
        GoToDynamicFilter = 9,
    }

    /// <summary>
    /// Flags with power-of-two values, so states combine: ColorChallengeComplete | PVPUnlocked is
    /// 9, tested with HasFlag or a bitwise AND. No member is 0, so an empty set prints as "0".
    /// </summary>
    [Flags]
    public enum EClient_HiddenNPEStates
    {
        ColorChallengeComplete = 1,
        ColorChallengeIncomplete = 2,
        PVPLocked = 4,
        PVPUnlocked = 8,
        EventsLocked = 16,
        EventsUnlocked = 32,
    }

    public enum EDirectChallengeMismatch
    {
        Unknown = 0,
        VariantMismatch = 1,
        ModeMismatch = 2,
        BestOf3Mismatch = 3,
        PlayFirstMismatch = 4,
    }

    /// <summary>
    /// InactivityTimeoutMs is an int here, while Authenticate takes inactivityTimeoutMs as a
    /// string, so the value must be converted between them.
    /// </summary>
    public struct FDCConnectionConfig
    {
        public bool IsEditor;
        public BIClientInfo ClientInfo;
        public int InactivityTimeoutMs;
        public string ApplicationVersion;
        public int MessageCountLimit;
    }

    public struct FDCConnectionParams
    {
        public string Host;
        public int Port;
        public string ClientVersion;
        public string SessionTicket;
        public string PlayerId;
        public bool IsDebugAccount;
    }

    /// <summary>
    /// Disconnected is 0, so a default or unset state reads as Disconnected.
    /// </summary>
    public enum FDConnectionState
    {
        Disconnected = 0,
        Connecting = 1,
        Reconnecting = 2,
        Authenticating = 3,
        Connected = 4,
    }

    public interface IActiveMatchesServiceWrapper
    {
        Promise<List<NewMatchCreatedConfig>> GetActiveMatches();
    }

    public interface IAuthServiceWrapper
    {
        /// <summary>
        /// Returns nothing; the outcome arrives through onAuthSuccessful, or through onAuthFailure
        /// with a ServerErrors value and a string.
        /// </summary>
        void Authenticate(string ticket, string version, string platform, string inactivityTimeoutMs, string id, string screenName, string[] roles, Action onAuthSuccessful, Action<Vellerel.Arena.Enums.System.ServerErrors, string> onAuthFailure);
        bool IsAuthenticating();
        bool AuthenticationComplete();
        bool Authenticated();
        string SessionId();
        bool isQueued();
        void Reset();
    }

    public interface IBotMatchServiceWrapper
    {
        Promise<string> AIBotMatch(DeckInfoV3 deckInfo, string deckHeuristicGuid, EAiBotMatchType botMatchType);
    }

    public interface ICarouselServiceWrapper
    {
        Promise<List<Client_CarouselItem>> GetCarouselItems(string region, string language, string platform);
    }

    public interface ICosmeticsServiceWrapper
    {
        Promise<CosmeticsClient> GetPlayerCosmetics();
        Promise<DTO_PreferredCosmetics> GetPlayerPreferredCosmetics();
        Promise<DTO_PreferredCosmetics> SetPetSelection(string name, string variant);
        Promise<DTO_PreferredCosmetics> SetAvatarSelection(string name);
        Promise<DTO_PreferredCosmetics> SetCardbackSelection(string name);
        Promise<DTO_PreferredCosmetics> SetEmotesSelection(List<string> emotes);
        Promise<DTO_PreferredCosmetics> SetTitleSelection(string titleId);
    }

    /// <summary>
    /// The interface has no setters, yet the List-typed properties hand out mutable lists.
    /// </summary>
    public interface ICourseInfoWrapper
    {
        Guid Id { get; }
        /// <summary>
        /// These use PlayerEventState and PlayerEventModule, whose 0 members are PreMatch and None.
        /// </summary>
        PlayerEventState CurrentEventState { get; }
        PlayerEventModule CurrentEventModule { get; }
        List<uint> CardPool { get; }
        List<string> CardStyles { get; }
        Client_Deck CourseDeck { get; }
        string DraftId { get; }
        bool HasUnclaimedRewards { get; }
        int GamesPlayed { get; }
        int CurrentWins { get; }
        int CurrentLosses { get; }
        List<DTO_JumpStartSelection> CurrentChoices { get; }
        List<DTO_JumpStartSelection> PacketsChosen { get; }
        List<DTO_JumpStartSelection> HistoricalChoices { get; }
        string InternalEventName { get; }
        string HumanDraftId { get; }
        int NPENextGameNumber { get; }
    }
}
