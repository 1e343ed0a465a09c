/*
 * Declares the card database contracts: providers for card and ability printings, localized text,
 * titles, type lines, prompts, alternate printings and versions, plus IDatabaseUtilities for bulk
 * queries. ICardDatabaseAdapter exposes one instance of each as a get-only property, so a single
 * adapter reference reaches all of them. IPromptEngine is one of those properties, yet one
 * GetPromptText overload also takes an ICardDatabaseAdapter, so an engine can be handed the very
 * adapter that exposes it. Many members share optional overrideLanguageCode and formatted
 * parameters; for calls made through these interfaces, the defaults come from these declarations
 * at compile time, not from the implementing class.
 */
using System;
using System.Collections.Generic;
using GreClient.CardData;
using GreClient.Rules;
using Alvivik.Mtga.Loc;
using Alvivik.Mtgo.Gre.External.Messaging;

namespace Alvivik.Mtga.Cards.Database
{
    public interface IAbilityDataProvider
    {
        AbilityPrintingRecord GetAbilityRecordById(uint id);
        AbilityPrintingData GetAbilityPrintingById(uint id);
        IEnumerable<uint> GetAbilityIds();
    }

    public interface IAbilityTextProvider
    {
        /// <summary>
        /// Takes the card id first and the ability id second, the reverse of ICardNameTextProvider,
        /// which takes the ability id first; the next overload takes several card ids instead of
        /// one.
        /// </summary>
        string GetAbilityTextByCardAbilityGrpId(uint cardGrpId, uint abilityGrpId, IEnumerable<uint> abilityIds, uint cardTitleId = 0u, string overrideLanguageCode = null, bool formatted = true);
        string GetAbilityTextByCardAbilityGrpId(IReadOnlyCollection<uint> cardGrpIds, uint abilityGrpId, IEnumerable<uint> abilityIds, uint cardTitleId = 0u, string overrideLanguageCode = null, bool formatted = true);
    }

    public interface IAltArtistCreditProvider
    {
        /// <summary>
        /// Try pattern: check the returned bool before reading altArtistCredit.
        /// </summary>
        bool TryGetAltArtistCredit(ICardDataAdapter cardData, out string altArtistCredit);
    }

    public interface IAltFlavorTextKeyProvider
    {
        bool TryGetAltFlavorTextKey(ICardDataAdapter cardData, out string flavorTextKey);
        bool TryGetAltFlavorTextKey(string setCode, string artID, out string flavorTextKey);
    }

    public interface IAltPrintingProvider
    {
        bool IsAltPrinting(uint grpId);
        /// <summary>
        /// Maps a grpId and skin code to a grpId; GetGrpIdSkinMapping has the same shape, a uint
        /// outer key, a string inner key and a uint value.
        /// </summary>
        uint GetAltPrintingGrpId(uint grpId, string skinCode);
        /// <summary>
        /// The tuple elements are unnamed, so callers read them as Item1 and Item2.
        /// </summary>
        IEnumerable<(uint, string)> GetBasePrintingIds();
        IReadOnlyDictionary<uint, Dictionary<string, uint>> GetGrpIdSkinMapping();
        IEnumerable<uint> GetAltPrintingIds();
        IEnumerable<string> GetAltArtSkinCodes();
    }

    public interface ICardDataProvider
    {
        CardPrintingRecord GetCardRecordById(uint id, string skinCode = null);
        CardPrintingData GetCardPrintingById(uint id, string skinCode = null);
        IEnumerable<uint> GetCardIds();
    }

    public interface ICardDatabaseAdapter
    {
        IVersionProvider VersionProvider { get; }
        ICardDataProvider CardDataProvider { get; }
        IAbilityDataProvider AbilityDataProvider { get; }
        IDynamicAbilityDataProvider DynamicAbilityDataProvider { get; }
        IGreLocProvider GreLocProvider { get; }
        IClientLocProvider ClientLocProvider { get; }
        IAbilityTextProvider AbilityTextProvider { get; }
        ICardTitleProvider CardTitleProvider { get; }
        ICardTypeProvider CardTypeProvider { get; }
        IPromptProvider PromptProvider { get; }
        IPromptEngine PromptEngine { get; }
        IAltPrintingProvider AltPrintingProvider { get; }
        IAltArtistCreditProvider AltArtistCreditProvider { get; }
        IAltFlavorTextKeyProvider AltFlavorTextKeyProvider { get; }
        IDatabaseUtilities DatabaseUtilities { get; }
    }

    public interface ICardNameTextProvider
    {
        string GetAbilityTextByCardTitleId(uint abilityGrpId, uint abilityTextId, IEnumerable<uint> abilityIds, uint cardTitleId = 0u, string overrideLanguageCode = null, bool formatted = true);
    }

    public interface ICardTitleProvider
    {
        /// <summary>
        /// The order is formatted, then overrideLanguageCode, the reverse of
        /// IGreLocProvider.GetLocalizedText; a positional call GetCardTitle(id, false, code) must
        /// follow this order, so named arguments are clearer.
        /// </summary>
        string GetCardTitle(uint grpId, bool formatted = true, string overrideLanguageCode = null);
        string GetCardTitle(ICollection<uint> grpIds, bool formatted = true, string overrideLanguageCode = null);
    }

    public interface ICardTypeProvider
    {
        string GetTypelineText(ICardDataAdapter cardData, CardTextColorSettings colorSettings, string overrideLanguageCode = null);
        string GetCardTypeText(ICardDataAdapter cardData, CardTextColorSettings colorSettings, string overrideLanguageCode = null);
        string GetSubTypeText(ICardDataAdapter cardData, CardTextColorSettings colorSettings, string overrideLanguageCode = null);
    }

    public interface IDatabaseUtilities
    {
        ISet<string> SetsInDatabase();
        IReadOnlyDictionary<uint, CardPrintingData> GetAllPrintings();
        /// <summary>
        /// params lets callers pass zero or more keys, e.g.
        /// GetPrimaryPrintings(SortType.ColorOrder, SortType.Title); with no arguments the method
        /// receives an empty array, not null.
        /// </summary>
        IReadOnlyList<CardPrintingData> GetPrimaryPrintings(params SortType[] sortTypes);
        IReadOnlyList<CardPrintingData> GetPrintingsByTitleId(uint titleId);
        IReadOnlyList<CardPrintingData> GetPrintingsByArtId(uint artId);
        IReadOnlyList<CardPrintingData> GetPrintingsByExpansion(string expansionCode);
        IReadOnlyList<CardPrintingData> GetPrintingsByEnglishTitle(string title);
        IReadOnlyList<CardPrintingData> GetPrintingsByLocalizedTitle(string title);
        /// <summary>
        /// The three bools are positional and easy to swap: (sets, false, true, false) sets
        /// isArtisan alone.
        /// </summary>
        IReadOnlyCollection<uint> GetTitleIdsLegalForFormatData(IReadOnlyCollection<string> allowedSets, bool isPauper, bool isArtisan, bool isRebalanced);
        IReadOnlyDictionary<string, IReadOnlyDictionary<uint, string>> GetAllLocalizationData();
        void PreloadPrintingsByTitleIdCache();
    }

    public interface IDynamicAbilityDataProvider
    {
        /// <summary>
        /// parameter is a nullable uint, so null and 0u are distinct; actionCostPromptId is an int,
        /// like the prompt ids of IPromptProvider.
        /// </summary>
        DynamicAbilityPrintingData AddDynamicAbility(uint grpId, uint baseGrpId, IEnumerable<uint> affectedIds, string cost, int actionCostPromptId, uint? parameter);
        DynamicAbilityPrintingData GetDynamicAbilityById(uint grpId);
        void Clear();
    }

    public interface IGreLocProvider
    {
        /// <summary>
        /// Takes locId, overrideLanguageCode, then formatted; GetLocalizedTextForEnumValue and
        /// GetCardTitle put formatted first.
        /// </summary>
        string GetLocalizedText(uint locId, string overrideLanguageCode = null, bool formatted = true);
        bool IsKnownCardNameLocalization(uint locId, out uint cardTitleId);
        /// <summary>
        /// The Enum constraint limits T to enum types; the overload below and GetEnumLocId take an
        /// enum as a name and an integer value, the pair shape GetEnums yields.
        /// </summary>
        string GetLocalizedTextForEnumValue<T>(T enumVal, bool formatted = true, string overrideLanguageCode = null) where T : Enum;
        string GetLocalizedTextForEnumValue(string enumName, int enumVal, bool formatted = true, string overrideLanguageCode = null);
        uint GetEnumLocId(string enumName, int enumVal);
        IEnumerable<uint> GetLocIds();
        /// <summary>
        /// Returns a HashSet, so an id matched by more than one substring appears once.
        /// </summary>
        HashSet<uint> GetLocIdsForSearchTerms(string substring, IList<string> additionalSubstrings);
        IEnumerable<(string, int)> GetEnums();
    }

    public interface IPromptEngine
    {
        /// <summary>
        /// format defaults to PromptFormat.Default; the other overloads take a Prompt with game
        /// state and adapter, or a RiderPromptData.
        /// </summary>
        string GetPromptText(int promptId, PromptFormat format = PromptFormat.Default);
        string GetPromptText(Prompt prompt, MtgGameState gameState, ICardDatabaseAdapter cardDatabase);
        string GetPromptText(RiderPromptData riderPrompt);
    }

    public interface IPromptProvider
    {
        uint GetLocId(int promptId);
        IEnumerable<int> GetPromptIds();
    }

    public interface IStaticListLocProvider
    {
        string GetLocalizedText(StaticList listType, int selection);
    }

    public interface IVersionProvider
    {
        /// <summary>
        /// System.Version compares component by component as integers, so 1.10 is greater than 1.9.
        /// </summary>
        Version DataVersion { get; }
        Version GrpVersion { get; }
    }

    public enum PromptFormat
    {
        Default = 0,
        Raw = 1,
    }
}
