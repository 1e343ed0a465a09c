/*
 * Tests how CardUtilities resolves ability objects. CreateAbilityModData wraps an ability in a
 * ModCardDataWrapper tied to its nearest card or token ancestor. GetAbilityOfCardModel finds the
 * printed ability through a fixed chain of fallbacks. DynamicAbilityPrintingData builds ward-style
 * text from a base ability, a cost string, a prompt and a parameter. Every model sits over a
 * printing with grp id 900, so the asserts can tell the printing's values from the instance's.
 */
using System.Collections.Generic;
using Alvivik.Mtga.Wrapper;
using Alvivik.Mtgo.Gre.External.Messaging;
using GreClient.CardData;
using GreClient.Rules;
using Xunit;

namespace CardClient.Tests
{
	public class AbilityTests
	{
		/// <summary>
		/// xUnit creates a new instance of the test class for each test, so each test gets its own
		/// database and no registration leaks from one test into another.
		/// </summary>
		private readonly TestDatabase _db = new TestDatabase();

		/// <summary>
		/// This pairs the instance with a fresh printing of grp id 900, which the ability wrapper
		/// keeps as its GrpId.
		/// </summary>
		private CardData AbilityModel(MtgCardInstance instance) => new CardData(instance, _db.Printing(new CardPrintingRecord { GrpId = 900 }));

		[Fact]
		public void AbilityIsShownWithItsNearestCard()
		{
			MtgCardInstance card = TestDatabase.Instance(GameObjectType.Card);
			MtgCardInstance trigger = TestDatabase.Instance(GameObjectType.Ability);
			// The chain runs from ability to ability to card. The wrapper passes over the middle
			// ability and takes the first Card ancestor as its parent.
			trigger.Parent = TestDatabase.Instance(GameObjectType.Ability);
			trigger.Parent.Parent = card;
			CardData model = AbilityModel(trigger);

			ICardDataAdapter shown = CardUtilities.CreateAbilityModData(model);

			// The wrapper keeps the trigger as its Instance and keeps the printing grp id 900,
			// while its Parent becomes the card two levels up.
			Assert.IsType<ModCardDataWrapper>(shown);
			Assert.Same(card, shown.Parent);
			Assert.Same(trigger, shown.Instance);
			Assert.Equal(900u, shown.GrpId);
		}

		[Fact]
		public void AbilityModDataRules()
		{
			// With no parent, the source printing answers as the source.
			MtgCardInstance emblem = TestDatabase.Instance(GameObjectType.Ability);
			// The instance's own source grp id of 5 is not what the wrapper reports; it answers
			// 321, the GrpId of ObjectSourcePrinting.
			emblem.ObjectSourceGrpId = 5;
			emblem.ObjectSourcePrinting = _db.Printing(new CardPrintingRecord { GrpId = 321 });
			ICardDataAdapter shown = CardUtilities.CreateAbilityModData(AbilityModel(emblem));
			Assert.Equal(321u, shown.ObjectSourceGrpId);
			Assert.Null(shown.Parent);

			// A token ancestor counts; a root that is neither card nor token gives the model back.
			MtgCardInstance onToken = TestDatabase.Instance(GameObjectType.Ability);
			// A Token directly above the ability counts as the ancestor, just as a Card does.
			onToken.Parent = TestDatabase.Instance(GameObjectType.Token);
			Assert.Same(onToken.Parent, CardUtilities.CreateAbilityModData(AbilityModel(onToken)).Parent);
			MtgCardInstance orphan = TestDatabase.Instance(GameObjectType.Ability);
			// Emblem is neither card nor token, so the walk ends without a parent and the very
			// same model comes back unwrapped.
			orphan.Parent = TestDatabase.Instance(GameObjectType.Emblem);
			CardData orphanModel = AbilityModel(orphan);
			Assert.Same(orphanModel, CardUtilities.CreateAbilityModData(orphanModel));

			// Only abilities with a parent or a source printing are wrapped.
			CardData card = AbilityModel(TestDatabase.Instance(GameObjectType.Card));
			// A Card object is not an ability, so it is returned as is.
			Assert.Same(card, CardUtilities.CreateAbilityModData(card));
			CardData bare = AbilityModel(TestDatabase.Instance(GameObjectType.Ability));
			// An ability with neither a Parent nor an ObjectSourcePrinting has nothing to tie it
			// to, so it is returned unchanged.
			Assert.Same(bare, CardUtilities.CreateAbilityModData(bare));
			// Null input gives null rather than throwing.
			Assert.Null(CardUtilities.CreateAbilityModData(null));
		}

		[Fact]
		public void AbilityOfACardModelComesFromItsParent()
		{
			MtgCardInstance parent = TestDatabase.Instance(GameObjectType.Card);
			// Ability 10 comes first in the parent's list, which shows that the match is by id and
			// not by position.
			parent.Abilities.Add(_db.Ability(10));
			AbilityPrintingData parentAbility = _db.Ability(20);
			parent.Abilities.Add(parentAbility);
			MtgCardInstance activated = TestDatabase.Instance(GameObjectType.Ability, grpId: 20);
			activated.Parent = parent;

			// The parent's ability whose id equals the activated ability's grp id, 20, is
			// returned. No game state is passed, so the delayed-trigger step cannot apply.
			Assert.Same(parentAbility, CardUtilities.GetAbilityOfCardModel(AbilityModel(activated), _db.Abilities, null));
		}

		[Fact]
		public void AbilityOfACardModelFallsBackInOrder()
		{
			MtgCardInstance single = TestDatabase.Instance(GameObjectType.Ability, grpId: 99);
			AbilityPrintingData own = _db.Ability(30);
			single.Abilities.Add(own);
			// With no parent, the ability's own single entry is returned, even though its grp id
			// 99 matches nothing.
			Assert.Same(own, CardUtilities.GetAbilityOfCardModel(AbilityModel(single), _db.Abilities, null));

			// By grp id only without a catalog id, then by a source grp id above 11.
			AbilityPrintingData byGrpId = _db.Ability(40);
			AbilityPrintingData bySource = _db.Ability(41);
			// Both 40 and 41 are registered, so each lookup step has something to find; which one
			// is returned shows which step ran.
			MtgCardInstance lookedUp = TestDatabase.Instance(GameObjectType.Ability, grpId: 40);
			lookedUp.ObjectSourceGrpId = 41;
			// CatalogId is still 0, so the grp id 40 is looked up first and found.
			Assert.Same(byGrpId, CardUtilities.GetAbilityOfCardModel(AbilityModel(lookedUp), _db.Abilities, null));
			lookedUp.CatalogId = 3;
			// A catalog id skips the grp id lookup, so the source grp id 41 is used instead.
			Assert.Same(bySource, CardUtilities.GetAbilityOfCardModel(AbilityModel(lookedUp), _db.Abilities, null));
			// Source grp ids of 11 and below are not looked up.
			_db.Ability(11);
			// Ability 11 exists, but a source grp id of 11 is not above the threshold, so this
			// step now finds nothing and the later steps run.
			lookedUp.ObjectSourceGrpId = 11;

			// A delayed trigger of the examine source, when a game state is given.
			lookedUp.ExamineSourceId = 500;
			lookedUp.InstanceId = 12;
			MtgGameState gameState = new MtgGameState();
			gameState.DelayedTriggerAffectees.Add(new DelayedTriggerData { AffectorId = 501, AbilityId = 10 });
			// Only the entry whose AffectorId equals ExamineSourceId 500 applies, so ability 42 is
			// chosen and the entry for 501 is ignored.
			gameState.DelayedTriggerAffectees.Add(new DelayedTriggerData { AffectorId = 500, AbilityId = 42 });
			AbilityPrintingData delayed = _db.Ability(42);
			Assert.Same(delayed, CardUtilities.GetAbilityOfCardModel(AbilityModel(lookedUp), _db.Abilities, gameState));

			// Without a game state every step fails, so the result is an ability with Id 0 that
			// records 12, the instance id it was asked for.
			AbilityPrintingData invalid = CardUtilities.GetAbilityOfCardModel(AbilityModel(lookedUp), _db.Abilities, null);
			Assert.Equal(0u, invalid.Id);
			Assert.Equal(12u, invalid.InvalidForInstanceId);
		}

		[Fact]
		public void BaseAbilityAndCastingCost()
		{
			MtgCardInstance instance = TestDatabase.Instance(GameObjectType.Card);
			// This entry has id 7000 and base id ABIL_ID_WARD. InstanceHasBaseAbility matches on
			// the base id, so asking for 7000 returns false.
			instance.Abilities.Add(new AbilityPrintingData(null, new AbilityPrintingRecord(7000, Constants.ABIL_ID_WARD)));
			Assert.True(CardUtilities.InstanceHasBaseAbility(new CardData(instance, CardPrintingData.Blank), Constants.ABIL_ID_WARD));
			Assert.False(CardUtilities.InstanceHasBaseAbility(new CardData(instance, CardPrintingData.Blank), 7000));
			// A model without an instance, or no model at all, gives false rather than throwing.
			Assert.False(CardUtilities.InstanceHasBaseAbility(new CardData(null, CardPrintingData.Blank), Constants.ABIL_ID_WARD));
			Assert.False(CardUtilities.InstanceHasBaseAbility(null, Constants.ABIL_ID_WARD));

			// One mana quantity in the printing's CastingCost is enough for HasCastingCost; the
			// blank printing has none.
			Assert.True(CardUtilities.HasCastingCost(new CardData(null, _db.Printing(new CardPrintingRecord { CastingCost = new[] { new ManaQuantity() } }))));
			Assert.False(CardUtilities.HasCastingCost(new CardData(null, CardPrintingData.Blank)));
		}

		/// <summary>
		/// Each call builds fresh providers, in which text id 55 reads "Ward" and prompt 8 reads
		/// "Pay 3 life". The dynamic ability gets its own id 6000 but keeps the ward base id and
		/// the text id 55. The cost, prompt id and parameter vary with each call.
		/// </summary>
		private (DynamicAbilityPrintingData ability, TestLocProvider loc, TestPromptEngine prompts) Dynamic(string cost, int promptId, uint? parameter)
		{
			AbilityPrintingData ward = _db.Ability(Constants.ABIL_ID_WARD, textId: 55);
			TestLocProvider loc = new TestLocProvider();
			loc.Texts[55] = "Ward";
			TestPromptEngine prompts = new TestPromptEngine();
			prompts.Prompts[8] = "Pay 3 life";
			return (new DynamicAbilityPrintingData(ward, cost, 6000, promptId, null, parameter), loc, prompts);
		}

		[Fact]
		public void DynamicAbilityShowsItsBaseTextWithItsParameter()
		{
			// With a null cost and prompt id 0, only the parameter is added, after a space.
			var (ward, loc, prompts) = Dynamic(null, 0, 2);

			Assert.Equal(6000u, ward.Id);
			Assert.Equal(Constants.ABIL_ID_WARD, ward.BaseId);
			Assert.Equal(55u, ward.TextId);
			Assert.Empty(ward.AffectedIds);
			Assert.Equal("Ward 2", ward.GetLocalizedText(loc, prompts));
			// Prompt id 0 means no prompt is looked up, so the prompt engine is never called.
			Assert.Equal(0, prompts.Calls);
		}

		[Fact]
		public void DynamicAbilityTextWithCostAndPrompt()
		{
			var (promptOnly, loc, prompts) = Dynamic("{}", 8, null);
			// The cost "{}" adds nothing, so only the prompt follows the base text, after an em
			// dash.
			Assert.Equal("Ward—Pay 3 life", promptOnly.GetLocalizedText(loc, prompts));
			// A cost on its own follows after a space and takes the place of the parameter 2
			// rather than being added to it.
			Assert.Equal("Ward {2}", Dynamic("{2}", 0, 2).ability.GetLocalizedText(loc, prompts));
			// A cost and a prompt together go after the em dash, joined by a comma.
			Assert.Equal("Ward—{2}, Pay 3 life", Dynamic("{2}", 8, null).ability.GetLocalizedText(loc, prompts));
			// A cost made only of whitespace counts as no cost.
			Assert.Equal("Ward", Dynamic(" ", 0, null).ability.GetLocalizedText(loc, prompts));
			// When there is no text for id 55, the whole result is empty, not just the base part.
			Assert.Equal("", Dynamic(null, 0, null).ability.GetLocalizedText(new TestLocProvider(), prompts));
		}
	}
}
