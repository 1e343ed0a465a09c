/*
 * Tests CardUtilities' collection rules (wildcard, collectible, craftable and deck-legal), which
 * read shared static lists. It also tests the basic land and land checks, the permanent types and
 * the extra frame detail lookup.
 */
using System.Collections.Generic;
using Alvivik.Mtgo.Gre.External.Messaging;
using GreClient.CardData;
using GreClient.Rules;
using Xunit;

namespace CardClient.Tests
{
	public class CollectionTests
	{
		private readonly TestDatabase _db = new TestDatabase();

		private CardPrintingData Printing(uint grpId, bool isPrimary = true, string set = "SET", params CardType[] types)
		{
			// Every printing here has the Basic supertype; only the primary flag, the set code and
			// the types vary from test to test.
			return _db.Printing(new CardPrintingRecord { GrpId = grpId, IsPrimaryCard = isPrimary, ExpansionCode = set, Types = types, Supertypes = new[] { SuperType.Basic } });
		}

		[Fact]
		public void CollectionRulesFollowTheListsInTheirOrder()
		{
			Assert.True(CardUtilities.IsWildcard(Constants.GRP_ID_WILDCARD_COMMON));
			Assert.True(CardUtilities.IsWildcard(Constants.GRP_ID_WILDCARD_MYTHICRARE));
			Assert.False(CardUtilities.IsWildcard(10));
			Assert.True(new CardData(null, Printing(8)).IsWildcard);

			CardPrintingData card = Printing(1000);
			Assert.True(CardUtilities.IsCardCollectible(card));
			// A primary non-land card from a set not listed as unreleased is both collectible and
			// craftable.
			Assert.True(CardUtilities.orig_IsCardCraftable(card));
			// A printing that is not primary is not collectible.
			Assert.False(CardUtilities.IsCardCollectible(Printing(1001, isPrimary: false)));
			// A land is not craftable, even when it is primary.
			Assert.False(CardUtilities.orig_IsCardCraftable(Printing(1002, types: CardType.Land)));
			// A null printing is neither collectible nor allowed in a deck.
			Assert.False(CardUtilities.IsCardCollectible(null));
			Assert.False(CardUtilities.CanCardExistInDeck(null));
			// These lists are static and shared by every test, so the finally block empties them
			// again even when an assert fails.
			try
			{
				CardUtilities.UnreleasedSets.Add("NEW");
				CardUtilities.NonCollectibleCardList.Add(1003);
				CardUtilities.NonCraftableCardList.Add(1004);
				// A card from a set in UnreleasedSets can neither be in a deck nor be crafted.
				Assert.False(CardUtilities.CanCardExistInDeck(Printing(1005, set: "NEW")));
				Assert.False(CardUtilities.orig_IsCardCraftable(Printing(1006, set: "NEW")));
				// A grp id on NonCollectibleCardList blocks both deck use and collecting.
				Assert.False(CardUtilities.CanCardExistInDeck(Printing(1003)));
				Assert.False(CardUtilities.IsCardCollectible(Printing(1003)));
				// A non-craftable card is still collectible, and IsCardCraftable allows every card.
				CardPrintingData nonCraftable = Printing(1004);
				Assert.True(CardUtilities.IsCardCollectible(nonCraftable));
				Assert.False(CardUtilities.orig_IsCardCraftable(nonCraftable));
				Assert.True(CardUtilities.IsCardCraftable(nonCraftable));
				// IsCardCraftable even accepts null, while orig_IsCardCraftable holds the actual
				// rules.
				Assert.True(CardUtilities.IsCardCraftable(null));
			}
			finally
			{
				CardUtilities.UnreleasedSets.Clear();
				CardUtilities.NonCollectibleCardList.Clear();
				CardUtilities.NonCraftableCardList.Clear();
			}
		}

		[Fact]
		public void BasicLandNeedsASingleManaAbilityOnItsInstance()
		{
			CardPrintingData forest = Printing(2000, types: CardType.Land);
			MtgCardInstance instance = TestDatabase.Instance(GameObjectType.Card);
			instance.Abilities.Add(_db.Ability(1005, AbilitySubCategory.TapForMana));
			// One TapForMana ability on the instance is accepted, and so are no abilities at all.
			Assert.True(CardUtilities.IsBasicLand(new CardData(instance, forest)));
			Assert.True(CardUtilities.IsBasicLand(new CardData(TestDatabase.Instance(GameObjectType.Card), forest)));
			// A creature fails, and so does a null model or a null printing.
			Assert.False(CardUtilities.IsBasicLand(new CardData(null, Printing(2001, types: CardType.Creature))));
			Assert.False(CardUtilities.IsBasicLand(null));
			Assert.False(CardUtilities.IsBasicLand(new CardData(TestDatabase.Instance(GameObjectType.Card), null)));

			instance.Abilities.Add(_db.Ability(1004, AbilitySubCategory.TapForMana));
			// A second mana ability makes the check false; this overload takes the instance and
			// the printing directly.
			Assert.False(CardUtilities.IsBasicLand(instance, forest));
			instance.Abilities = new List<AbilityPrintingData> { _db.Ability(8) };
			// A single ability without the TapForMana subcategory also fails.
			Assert.False(CardUtilities.IsBasicLand(instance, forest));
		}

		[Fact]
		public void IsLandNeedsLandAsTheSoleType()
		{
			Assert.True(CardUtilities.IsLand(new CardData(null, Printing(3000, types: CardType.Land))));
			// Artifact plus Land fails, because Land must be the only type.
			Assert.False(CardUtilities.IsLand(new CardData(null, Printing(3001, types: new[] { CardType.Artifact, CardType.Land }))));
			Assert.False(CardUtilities.IsLand(null));
		}

		[Fact]
		public void PermanentTypes()
		{
			Assert.True(CardType.Land.IsPermanent());
			Assert.True(CardType.Battle.IsPermanent());
			// Zero is not a permanent type.
			Assert.False(((CardType)0).IsPermanent());
		}

		[Fact]
		public void ExtraFrameDetailsByKeyAndIndex()
		{
			Assert.Equal(ExtraFrameDetailType.AFR_MOD_ModuleNumber, ExtraFrameDetailsUtil.GetExtraFrameDetailType("AFR Module", 0));
			Assert.Equal(ExtraFrameDetailType.AFR_MOD_LevelRange, ExtraFrameDetailsUtil.GetExtraFrameDetailType("AFR Module", 1));
			// The key "AFR Module" maps indexes 0 and 1 to two detail types; any other index, or
			// an unknown key, gives None.
			Assert.Equal(ExtraFrameDetailType.None, ExtraFrameDetailsUtil.GetExtraFrameDetailType("AFR Module", 2));
			Assert.Equal(ExtraFrameDetailType.None, ExtraFrameDetailsUtil.GetExtraFrameDetailType("Other", 0));
		}
	}
}
