/*
 * Tests how CardUtilities picks a card's frame colours and its presentation key, and when
 * DynamicCardFrameUtil.CanShow allows a dynamic frame. Frame colours come from the instance, from
 * the printing or, for a land on the battlefield, from the colours of its mana actions.
 * GetPresentationColor then turns that list into a frame key. CanShow weighs the mouse-over state,
 * the holder type, the hover-copy flag, the printing's tags and whether the instance differs from
 * its printing.
 */
using System.Collections.Generic;
using Alvivik.Mtga.Cards;
using Alvivik.Mtga.Cards.Database;
using Alvivik.Mtgo.Gre.External.Messaging;
using GreClient.CardData;
using GreClient.Rules;
using Xunit;

namespace CardClient.Tests
{
	public class FrameTests
	{
		private readonly TestDatabase _db = new TestDatabase();

		/// <summary>
		/// This builds a mana action with one payment colour value, which may be a combination of
		/// flags.
		/// </summary>
		private static ActionInfo ManaAction(ManaColor color) => new ActionInfo { ManaPaymentColors = new List<ManaColor> { color } };

		[Fact]
		public void BattlefieldLandIsFramedByItsManaInDualOrder()
		{
			// The printed frame is Colorless, so any other result must come from the mana actions.
			CardPrintingData land = _db.Printing(new CardPrintingRecord { GrpId = 1, Types = new[] { CardType.Land }, FrameColors = new[] { CardColor.Colorless } });
			MtgCardInstance instance = TestDatabase.Instance(GameObjectType.Card, ZoneType.Battlefield);
			instance.Actions.Add(ManaAction(ManaColor.White));
			instance.Actions.Add(ManaAction(ManaColor.Green));
			CardData card = new CardData(instance, land);

			// White is added before Green, yet Green comes first: with two colours the dual order
			// is used, not the order of the actions.
			Assert.Equal(new[] { CardColor.Green, CardColor.White }, card.GetFrameColors);
			// Two colours give the Gold key.
			Assert.Equal(CardFrameKey.Gold, card.PresentationColor);
		}

		[Fact]
		public void FrameColorRules()
		{
			// Printing only: one colour uses Colors, none or several use FrameColors.
			CardPrintingData red = _db.Printing(new CardPrintingRecord { GrpId = 2, Colors = new[] { CardColor.Red }, FrameColors = new[] { CardColor.Colorless } });
			CardPrintingData gold = _db.Printing(new CardPrintingRecord { GrpId = 3, Colors = new[] { CardColor.White, CardColor.Blue }, FrameColors = new[] { CardColor.Blue, CardColor.White } });
			// Red, printed alone, is used instead of the Colorless frame.
			Assert.Equal(new[] { CardColor.Red }, CardUtilities.GetFrameColors(null, red));
			// With two printed colours, FrameColors is used as given, Blue before White.
			Assert.Equal(new[] { CardColor.Blue, CardColor.White }, CardUtilities.GetFrameColors(null, gold));
			// A null instance with a null printing gives an empty list.
			Assert.Empty(CardUtilities.GetFrameColors(null, null));

			// Instance colours go in the printing's frame order, colours off the frame last.
			MtgCardInstance recoloured = TestDatabase.Instance(GameObjectType.Card);
			recoloured.Colors = new List<CardColor> { CardColor.Green, CardColor.White, CardColor.Blue };
			// The instance colours Green, White and Blue come back as Blue and White in gold's
			// frame order, then Green, which that frame lacks.
			Assert.Equal(new[] { CardColor.Blue, CardColor.White, CardColor.Green }, CardUtilities.GetFrameColors(recoloured, gold));
			// Without a printing, the instance's own order is kept.
			Assert.Equal(new[] { CardColor.Green, CardColor.White, CardColor.Blue }, CardUtilities.GetFrameColors(recoloured, null));

			// Devoid keeps the printed frame until a colour effect changes the instance.
			_db.Ability(Constants.ABIL_ID_DEVOID);
			CardPrintingData devoid = _db.Printing(new CardPrintingRecord { GrpId = 4, FrameColors = new[] { CardColor.Black }, AbilityIds = new[] { Constants.ABIL_ID_DEVOID } });
			MtgCardInstance devoidInstance = TestDatabase.Instance(GameObjectType.Card);
			devoidInstance.Colors.Add(CardColor.Green);
			// A Green instance over a Black devoid frame is not a change by itself; only a Color
			// decorator counts as one.
			Assert.False(CardUtilities.HasChangedColor(devoidInstance, devoid));
			Assert.Equal(new[] { CardColor.Black }, CardUtilities.GetFrameColors(devoidInstance, devoid));
			// Any effect id, here 9, whose set holds DecoratorType.Color marks the change.
			devoidInstance.Decorators[9] = new HashSet<DecoratorType> { DecoratorType.Color };
			Assert.True(CardUtilities.HasChangedColor(new CardData(devoidInstance, devoid)));
			// Once changed, the instance's Green replaces the printed Black.
			Assert.Equal(new[] { CardColor.Green }, CardUtilities.GetFrameColors(devoidInstance, devoid));

			// A land's mana in WUBRG order when not two colours; generic mana is skipped, and with
			// no colour left, or off the battlefield, the printed frame is used.
			CardPrintingData land = _db.Printing(new CardPrintingRecord { GrpId = 5, Types = new[] { CardType.Land }, FrameColors = new[] { CardColor.Colorless } });
			MtgCardInstance landInstance = TestDatabase.Instance(GameObjectType.Card, ZoneType.Battlefield);
			landInstance.Actions.Add(ManaAction(ManaColor.Green | ManaColor.White));
			landInstance.Actions.Add(ManaAction(ManaColor.Blue));
			// The Green and White flags of one action are taken separately, and Blue comes from
			// the other action, giving three colours in WUBRG order.
			Assert.Equal(new[] { CardColor.White, CardColor.Blue, CardColor.Green }, CardUtilities.GetFrameColors(landInstance, land));
			landInstance.Actions = new List<ActionInfo> { ManaAction(ManaColor.Generic) };
			// Generic mana gives no colour, so the frame falls back to the printed Colorless.
			Assert.Equal(new[] { CardColor.Colorless }, CardUtilities.GetFrameColors(landInstance, land));
			landInstance.Actions = new List<ActionInfo> { ManaAction(ManaColor.Red) };
			// A single mana colour is used as it is.
			Assert.Equal(new[] { CardColor.Red }, CardUtilities.GetFrameColors(landInstance, land));
			landInstance.Zone.Type = ZoneType.Stack;
			// Off the battlefield the actions are ignored, even though they still pay Red.
			Assert.Equal(new[] { CardColor.Colorless }, CardUtilities.GetFrameColors(landInstance, land));
		}

		[Fact]
		public void ColourConversionsAndChanges()
		{
			// Tokens are compared with their frame colours, cards with their printed colours.
			CardPrintingData token = _db.Printing(new CardPrintingRecord { GrpId = 6, IsToken = true, FrameColors = new[] { CardColor.Red } });
			MtgCardInstance instance = TestDatabase.Instance(GameObjectType.Token);
			instance.Colors.Add(CardColor.Red);
			// A token is compared with its printed frame colours, so a Red instance on a Red frame
			// is unchanged.
			Assert.False(CardUtilities.HasChangedColor(instance, token));
			// A printing that is not a token, with a Red frame but no printed colours, counts a
			// Red instance as changed.
			Assert.True(CardUtilities.HasChangedColor(instance, _db.Printing(new CardPrintingRecord { GrpId = 7, FrameColors = new[] { CardColor.Red } })));

			Assert.Equal(CardColor.Green, CardUtilities.ConvertManaColorToCardColor(ManaColor.Green));
			// Generic converts to Colorless.
			Assert.Equal(CardColor.Colorless, CardUtilities.ConvertManaColorToCardColor(ManaColor.Generic));
			Assert.Equal(CardFrameKey.Colorless, CardUtilities.GetPresentationColor(new CardColor[0]));
			Assert.Equal(CardFrameKey.Blue, CardUtilities.GetPresentationColor(new[] { CardColor.Blue }));
			Assert.Equal(CardFrameKey.Colorless, CardUtilities.GetPresentationColor(new[] { CardColor.Colorless }));
			// No colours, or only Colorless, give Colorless, and one colour gives its own key. Two
			// entries give Gold even when both are Red, so entries are counted, not distinct
			// colours.
			Assert.Equal(CardFrameKey.Gold, CardUtilities.GetPresentationColor(new[] { CardColor.Red, CardColor.Red }));
			Assert.Equal(CardColor.Blue, CardUtilities.CardColorFromStringCode("U"));
			// Codes are case-sensitive: "U" gives Blue, while "u" gives null.
			Assert.Null(CardUtilities.CardColorFromStringCode("u"));
		}

		private CardData FrameCard(MtgCardInstance instance, params MetaDataTag[] tags)
		{
			// The printing is always grp id 10 with the given tags; the instance may be null.
			return new CardData(instance, _db.Printing(new CardPrintingRecord { GrpId = 10, Tags = tags }));
		}

		[Fact]
		public void DynamicFrameShowsOnTheCardMousedOver()
		{
			CardData card = FrameCard(TestDatabase.Instance(GameObjectType.Card));
			// A card moused over in a default holder shows. With no mouse over, and not as a hover
			// copy, it does not.
			Assert.True(DynamicCardFrameUtil.CanShow(card, null, MouseOverType.MouseOver, default(CardHolderType), false));
			Assert.False(DynamicCardFrameUtil.CanShow(card, null, MouseOverType.None, default(CardHolderType), false));
		}

		[Fact]
		public void DynamicFrameRules()
		{
			MtgCardInstance onStack = TestDatabase.Instance(GameObjectType.Card, ZoneType.Stack);
			// Full art bypasses every later rule while the instance matches its printing.
			Assert.True(DynamicCardFrameUtil.CanShow(FrameCard(onStack, MetaDataTag.DynamicFullArt), null, MouseOverType.None, CardHolderType.Reveal, true));
			// The full-art bypass also holds when there is no instance at all.
			Assert.True(DynamicCardFrameUtil.CanShow(FrameCard(null, MetaDataTag.DynamicFullArt), null, MouseOverType.None, CardHolderType.Reveal, true));
			// Without the tag, a card on the stack does not show, even when moused over.
			Assert.False(DynamicCardFrameUtil.CanShow(FrameCard(onStack), null, MouseOverType.MouseOver, default(CardHolderType), false));
			onStack.Counters[CounterType.Flying] = 1;
			// A counter makes the instance differ from its printing, so the bypass ends and the
			// stack rule gives false.
			Assert.False(DynamicCardFrameUtil.CanShow(FrameCard(onStack, MetaDataTag.DynamicFullArt), null, MouseOverType.MouseOver, default(CardHolderType), false));
			// An Ability object does not show.
			Assert.False(DynamicCardFrameUtil.CanShow(FrameCard(TestDatabase.Instance(GameObjectType.Ability)), null, MouseOverType.MouseOver, default(CardHolderType), false));

			// Examine checks the game state's instance over the model's own.
			MtgCardInstance examined = TestDatabase.Instance(GameObjectType.Card);
			examined.InstanceId = 77;
			MtgGameState gameState = new MtgGameState();
			// Id 77 has no entry in the game state, so the model's own plain instance is checked
			// and the frame shows.
			Assert.True(DynamicCardFrameUtil.CanShow(FrameCard(examined), gameState, MouseOverType.MouseOver, CardHolderType.Examine, false));
			MtgCardInstance inGame = TestDatabase.Instance(GameObjectType.Card);
			inGame.ClassLevel = 2;
			// Once the game state holds id 77 at class level 2, that instance is checked instead,
			// and it blocks the frame.
			gameState.Cards[77] = inGame;
			Assert.False(DynamicCardFrameUtil.CanShow(FrameCard(examined), gameState, MouseOverType.MouseOver, CardHolderType.Examine, false));
			// An examine copy of another object shows only as a hover copy of a sticky frame.
			MtgCardInstance copy = TestDatabase.Instance(GameObjectType.Card);
			// A non-zero ExamineSourceId marks this as an examine copy of another object.
			copy.ExamineSourceId = 5;
			Assert.False(DynamicCardFrameUtil.CanShow(FrameCard(copy), null, MouseOverType.MouseOver, CardHolderType.Examine, true));
			// The copy needs both the StickyFrameLanguage tag and the hover-copy flag; mouse over
			// alone does not help.
			Assert.True(DynamicCardFrameUtil.CanShow(FrameCard(copy, MetaDataTag.StickyFrameLanguage), null, MouseOverType.None, CardHolderType.Examine, true));
			Assert.False(DynamicCardFrameUtil.CanShow(FrameCard(copy, MetaDataTag.StickyFrameLanguage), null, MouseOverType.None, CardHolderType.Examine, false));

			// Hover copies need a sticky frame even when moused over; browsers and reveals never show.
			MtgCardInstance inHand = TestDatabase.Instance(GameObjectType.Card);
			// A hover copy without the sticky tag fails even when moused over, while with the tag
			// no mouse over is needed.
			Assert.False(DynamicCardFrameUtil.CanShow(FrameCard(inHand), null, MouseOverType.MouseOver, default(CardHolderType), true));
			Assert.True(DynamicCardFrameUtil.CanShow(FrameCard(inHand, MetaDataTag.StickyFrameLanguage), null, MouseOverType.None, default(CardHolderType), true));
			// Card browser and Reveal holders block the frame whatever the mouse-over state.
			Assert.False(DynamicCardFrameUtil.CanShow(FrameCard(inHand), null, MouseOverType.MouseOver, CardHolderType.CardBrowserDefault, false));
			Assert.False(DynamicCardFrameUtil.CanShow(FrameCard(inHand), null, MouseOverType.MouseOver, CardHolderType.CardBrowserViewDismiss, false));
			Assert.False(DynamicCardFrameUtil.CanShow(FrameCard(inHand), null, MouseOverType.MouseOver, CardHolderType.Reveal, false));
		}
	}
}
