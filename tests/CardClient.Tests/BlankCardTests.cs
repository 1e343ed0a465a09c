/*
 * Tests CardData built without a game instance by CardDataExtensionsCore.CreateBlank. It also
 * tests that CardData reads the instance before the printing, and that linked split faces are
 * resolved through a card database into face adapters.
 */
using System.Collections.Generic;
using Alvivik.Mtgo.Gre.External.Messaging;
using GreClient.CardData;
using GreClient.Rules;
using Xunit;

namespace CardClient.Tests
{
	public class BlankCardTests
	{
		[Fact]
		public void CreateBlankIsPublicAndRevealedAndWrapsTheRecord()
		{
			// With no record, CreateBlank uses the shared CardPrintingData.Blank and a public zone
			// of type Revealed.
			CardData blank = CardDataExtensionsCore.CreateBlank();
			Assert.Equal(ZoneType.Revealed, blank.ZoneType);
			Assert.Equal(Visibility.Public, blank.Visibility);
			Assert.Equal(Visibility.Public, blank.Zone.Visibility);
			Assert.Same(CardPrintingData.Blank, blank.Printing);

			CardData fromRecord = CardDataExtensionsCore.CreateBlank(new CardPrintingRecord { GrpId = 7001, LinkedFaceGrpIds = new uint[] { 7002 }, AbilityIds = new uint[] { 1 } });
			// The grp id 7001 comes straight from the record.
			Assert.Equal(7001u, fromRecord.GrpId);
			// The null providers look nothing up.
			Assert.Empty(fromRecord.LinkedFacePrintings);
			Assert.Empty(fromRecord.PrintingAbilities);
		}

		[Fact]
		public void AdapterReadsTheInstanceOverThePrintingAndGivesLinkedFaces()
		{
			TestDatabase db = new TestDatabase();
			// The whole split printing, 100, links to faces 101 and 102, and each of those links
			// back to 100.
			CardPrintingData whole = db.Printing(new CardPrintingRecord { GrpId = 100, TitleId = 1, LinkedFaceType = LinkedFace.SplitCard, LinkedFaceGrpIds = new uint[] { 101, 102 },
				Types = new[] { CardType.Enchantment }, Colors = new[] { CardColor.Red } });
			db.Printing(new CardPrintingRecord { GrpId = 101, LinkedFaceType = LinkedFace.SplitHalfCard, LinkedFaceGrpIds = new uint[] { 100 } });
			CardPrintingData right = db.Printing(new CardPrintingRecord { GrpId = 102, LinkedFaceType = LinkedFace.SplitHalfCard, LinkedFaceGrpIds = new uint[] { 100 } });
			MtgCardInstance instance = TestDatabase.Instance(GameObjectType.SplitCard, ZoneType.Stack, grpId: 100);
			// The instance's title 2 and type Artifact differ from the printing's title 1 and type
			// Enchantment, so the asserts show which source wins.
			instance.TitleId = 2;
			instance.CardTypes.Add(CardType.Artifact);
			MtgCardInstance rightCopy = TestDatabase.Instance(GameObjectType.SplitCopyRight, ZoneType.Stack, grpId: 102);
			// With one left and one right split copy, IsSplitCard holds for this instance.
			instance.LinkedFaceInstances = new List<MtgCardInstance> { TestDatabase.Instance(GameObjectType.SplitCopyLeft, ZoneType.Stack, grpId: 101), rightCopy };
			CardData card = new CardData(instance, whole);

			Assert.Equal(new[] { CardType.Artifact }, card.CardTypes);
			Assert.Equal(2u, card.TitleId);
			Assert.Equal(ZoneType.Stack, card.ZoneType);
			// Without an instance, types and colours fall back to the printing.
			Assert.Equal(new[] { CardType.Enchantment }, new CardData(null, whole).CardTypes);
			Assert.Equal(new[] { CardColor.Red }, new CardData(null, whole).Colors);
			Assert.Equal(2, card.LinkedFacePrintings.Count);

			// Index 1 with false pairs the printing of 102 with the right split copy instance,
			// whose ObjectType the adapter reports.
			ICardDataAdapter face = card.GetLinkedFaceAtIndex(1, false, db.Cards);
			Assert.Same(right, face.Printing);
			Assert.Same(rightCopy, face.Instance);
			Assert.Equal(GameObjectType.SplitCopyRight, face.ObjectType);
			// Passing true gives the printed face alone, with no instance, and it still reports
			// itself as the right half.
			ICardDataAdapter printedFace = card.GetLinkedFaceAtIndex(1, true, db.Cards);
			Assert.Null(printedFace.Instance);
			Assert.True(printedFace.IsRightSplitHalf());
		}
	}
}
