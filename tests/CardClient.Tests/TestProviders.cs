/*
 * In-memory versions of the card, ability, localisation and prompt interfaces that the client code
 * takes, each backed by public dictionaries that tests fill directly. TestDatabase ties the card
 * and ability providers together: Ability and Printing register an entry and return it. Printings
 * are built over both providers, so their ability ids and linked grp ids resolve against whatever
 * the test has registered. Unknown ids return null. Members the tests never call throw
 * NotSupportedException, so reaching one fails the test.
 */
using System;
using System.Collections.Generic;
using Alvivik.Mtga.Cards.Database;
using Alvivik.Mtgo.Gre.External.Messaging;
using GreClient.CardData;
using GreClient.Rules;

namespace CardClient.Tests
{
	/// <summary>
	/// The providers a caller hands in, over dictionaries, and the card building a caller does.
	/// </summary>
	public class TestCardDataProvider : ICardDataProvider
	{
		public readonly Dictionary<uint, CardPrintingData> Printings = new Dictionary<uint, CardPrintingData>();

		/// <summary>
		/// Only built printings are stored, not raw records.
		/// </summary>
		public CardPrintingRecord GetCardRecordById(uint id, string skinCode = null) => throw new NotSupportedException();

		/// <summary>
		/// An unknown id gives null, and skinCode is ignored.
		/// </summary>
		public CardPrintingData GetCardPrintingById(uint id, string skinCode = null) => Printings.TryGetValue(id, out CardPrintingData printing) ? printing : null;

		public IEnumerable<uint> GetCardIds() => Printings.Keys;
	}

	public class TestAbilityDataProvider : IAbilityDataProvider
	{
		public readonly Dictionary<uint, AbilityPrintingData> Abilities = new Dictionary<uint, AbilityPrintingData>();

		public AbilityPrintingRecord GetAbilityRecordById(uint id) => throw new NotSupportedException();

		public AbilityPrintingData GetAbilityPrintingById(uint id) => Abilities.TryGetValue(id, out AbilityPrintingData ability) ? ability : null;

		public IEnumerable<uint> GetAbilityIds() => Abilities.Keys;
	}

	public class TestDatabase
	{
		public readonly TestCardDataProvider Cards = new TestCardDataProvider();
		public readonly TestAbilityDataProvider Abilities = new TestAbilityDataProvider();

		public AbilityPrintingData Ability(uint id, AbilitySubCategory subCategory = AbilitySubCategory.None, bool isHidden = false, uint textId = 0)
		{
			// The id fills both of the record's first two arguments.
			AbilityPrintingData ability = new AbilityPrintingData(null, new AbilityPrintingRecord(id, id, numSubCategory: subCategory, isHidden: isHidden, textId: textId));
			// Registering the same id again replaces the earlier ability.
			Abilities.Abilities[id] = ability;
			return ability;
		}

		/// <summary>
		/// Makes the record into a printing over these providers and registers it under its grp id.
		/// </summary>
		public CardPrintingData Printing(CardPrintingRecord record)
		{
			// Handing over both providers lets the printing resolve its ability ids and linked
			// faces against this database's registrations.
			CardPrintingData printing = new CardPrintingData(record, Cards, Abilities);
			// A second printing with the same grp id replaces the first.
			Cards.Printings[record.GrpId] = printing;
			return printing;
		}

		public static MtgCardInstance Instance(GameObjectType objectType, ZoneType zone = ZoneType.Battlefield, uint grpId = 0)
		{
			// Each call makes a new zone, so changing one instance's zone type never touches
			// another; LinkedFaceTests relies on this. Both the zone and the instance are public.
			return new MtgCardInstance { ObjectType = objectType, GrpId = grpId, Zone = new MtgZone { Type = zone, Visibility = Visibility.Public }, Visibility = Visibility.Public };
		}
	}
}

namespace CardClient.Tests
{
	public class TestLocProvider : IGreLocProvider
	{
		public readonly Dictionary<uint, string> Texts = new Dictionary<uint, string>();

		/// <summary>
		/// An unknown loc id gives null, and the language and formatting arguments are ignored.
		/// </summary>
		public string GetLocalizedText(uint locId, string overrideLanguageCode = null, bool formatted = true) => Texts.TryGetValue(locId, out string text) ? text : null;
		public bool IsKnownCardNameLocalization(uint locId, out uint cardTitleId) => throw new NotSupportedException();
		public string GetLocalizedTextForEnumValue<T>(T enumVal, bool formatted = true, string overrideLanguageCode = null) where T : Enum => throw new NotSupportedException();
		public string GetLocalizedTextForEnumValue(string enumName, int enumVal, bool formatted = true, string overrideLanguageCode = null) => throw new NotSupportedException();
		public uint GetEnumLocId(string enumName, int enumVal) => throw new NotSupportedException();
		public IEnumerable<uint> GetLocIds() => Texts.Keys;
		public HashSet<uint> GetLocIdsForSearchTerms(string substring, IList<string> additionalSubstrings) => throw new NotSupportedException();
		public IEnumerable<(string, int)> GetEnums() => throw new NotSupportedException();
	}

	public class TestPromptEngine : IPromptEngine
	{
		public readonly Dictionary<int, string> Prompts = new Dictionary<int, string>();
		/// <summary>
		/// Counts every call to the id-based GetPromptText, hits and misses alike, so a test can
		/// assert how many lookups happened.
		/// </summary>
		public int Calls;

		public string GetPromptText(int promptId, PromptFormat format = PromptFormat.Default)
		{
			Calls++;
			return Prompts.TryGetValue(promptId, out string text) ? text : null;
		}

		public string GetPromptText(Prompt prompt, MtgGameState gameState, ICardDatabaseAdapter cardDatabase) => throw new NotSupportedException();
		public string GetPromptText(RiderPromptData riderPrompt) => throw new NotSupportedException();
	}
}
