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

		public CardPrintingRecord GetCardRecordById(uint id, string skinCode = null) => throw new NotSupportedException();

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
			AbilityPrintingData ability = new AbilityPrintingData(null, new AbilityPrintingRecord(id, id, numSubCategory: subCategory, isHidden: isHidden, textId: textId));
			Abilities.Abilities[id] = ability;
			return ability;
		}

		/// <summary>
		/// Makes the record into a printing over these providers and registers it under its grp id.
		/// </summary>
		public CardPrintingData Printing(CardPrintingRecord record)
		{
			CardPrintingData printing = new CardPrintingData(record, Cards, Abilities);
			Cards.Printings[record.GrpId] = printing;
			return printing;
		}

		public static MtgCardInstance Instance(GameObjectType objectType, ZoneType zone = ZoneType.Battlefield, uint grpId = 0)
		{
			return new MtgCardInstance { ObjectType = objectType, GrpId = grpId, Zone = new MtgZone { Type = zone, Visibility = Visibility.Public }, Visibility = Visibility.Public };
		}
	}
}
