/*
 * Checks the CardData linked-face predicates (split, fuse, adventure, double-faced, prototype and
 * room) and CardUtilities.LinkedFaceToObject. Each printing is registered with a LinkedFace type
 * and the grp ids of its linked faces. A null instance makes a predicate judge by the printing
 * alone. A real instance lets its object type, zone and LinkedFaceInstances decide, unless
 * ignoreInstances is passed. Linked faces are found by grp id, so they must be registered before
 * the predicate is evaluated.
 */
using System.Collections.Generic;
using Alvivik.Mtgo.Gre.External.Messaging;
using GreClient.CardData;
using GreClient.Rules;
using Xunit;

namespace CardClient.Tests
{
	public class LinkedFaceTests
	{
		private readonly TestDatabase _db = new TestDatabase();

		private CardPrintingData Face(uint grpId, LinkedFace linkedFace, params uint[] linkedFaceGrpIds)
		{
			// Every face gets ability id 103. Cards and abilities sit in separate dictionaries, so
			// a card that is also registered under grp id 103 does not clash with that ability.
			return _db.Printing(new CardPrintingRecord { GrpId = grpId, LinkedFaceType = linkedFace, LinkedFaceGrpIds = linkedFaceGrpIds, AbilityIds = new uint[] { 103 } });
		}

		/// <summary>
		/// Passing null as the instance makes the predicates judge by the printing alone.
		/// </summary>
		private static CardData Card(MtgCardInstance instance, CardPrintingData printing) => new CardData(instance, printing);

		[Fact]
		public void SplitCardAndItsHalves()
		{
			_db.Ability(103);
			CardPrintingData whole = Face(100, LinkedFace.SplitCard, 101, 102);
			CardPrintingData left = Face(101, LinkedFace.SplitHalfCard, 100);
			CardPrintingData right = Face(102, LinkedFace.SplitHalfCard, 100);

			// The whole card links to 101 and 102, and both are split halves, so it is a split
			// card. It also passes IsFuseCard, which the next test shows does not follow from that
			// shape alone.
			Assert.True(Card(null, whole).IsSplitCard());
			Assert.True(Card(null, whole).IsFuseCard());
			Assert.True(Card(null, left).IsSplitHalf());
			// 101 is listed first in the whole card's linked faces and is the left half; 102 is
			// listed second and is the right half.
			Assert.True(Card(null, left).IsLeftSplitHalf());
			Assert.False(Card(null, left).IsRightSplitHalf());
			Assert.True(Card(null, right).IsRightSplitHalf());
			Assert.False(Card(null, right).IsLeftSplitHalf());
			// A half is not itself a split card.
			Assert.False(Card(null, left).IsSplitCard());
		}

		[Fact]
		public void SplitRulesCountHalvesAndFollowTheInstance()
		{
			// The halves and an adventure face are registered first so the parent printings below
			// can look them up by grp id.
			Face(101, LinkedFace.SplitHalfCard, 100);
			Face(102, LinkedFace.SplitHalfCard, 100);
			Face(103, LinkedFace.AdventureSubCard, 100);
			// Exactly two linked faces, each a split half.
			Assert.False(Card(null, Face(110, LinkedFace.SplitCard, 101)).IsSplitCard());
			// This card has two linked faces, but 103 is an adventure sub card, so the pair does
			// not make a split card.
			Assert.False(Card(null, Face(111, LinkedFace.SplitCard, 101, 103)).IsSplitCard());
			// Two proper split halves make a split card, yet this printing is still not a fuse
			// card.
			Assert.False(Card(null, Face(112, LinkedFace.SplitCard, 101, 102)).IsFuseCard());

			// An instance that is not the split object decides by its own linked faces, unless
			// instances are ignored.
			CardPrintingData whole = Face(100, LinkedFace.SplitCard, 101, 102);
			// A plain card on the stack with no linked instances is not taken as the split object.
			// It passes only when ignoreInstances makes the predicate go by the printing.
			MtgCardInstance onStack = TestDatabase.Instance(GameObjectType.Card, ZoneType.Stack);
			Assert.False(Card(onStack, whole).IsSplitCard());
			Assert.True(Card(onStack, whole).IsSplitCard(ignoreInstances: true));
			MtgCardInstance leftCopy = TestDatabase.Instance(GameObjectType.SplitCopyLeft, ZoneType.Stack);
			MtgCardInstance rightCopy = TestDatabase.Instance(GameObjectType.SplitCopyRight, ZoneType.Stack);
			// A left and a right split copy as its linked instances make it a split card again.
			onStack.LinkedFaceInstances = new List<MtgCardInstance> { leftCopy, rightCopy };
			Assert.True(Card(onStack, whole).IsSplitCard());
			// Replacing the right copy with a plain card breaks the pair, so the check fails.
			onStack.LinkedFaceInstances[1] = TestDatabase.Instance(GameObjectType.Card, ZoneType.Stack);
			Assert.False(Card(onStack, whole).IsSplitCard());

			// A half counts only while its one linked instance is in the same zone type.
			CardPrintingData left = Face(101, LinkedFace.SplitHalfCard, 100);
			// The left copy's single linked instance sits in the same zone type as the copy, which
			// is the stack.
			leftCopy.LinkedFaceInstances = new List<MtgCardInstance> { TestDatabase.Instance(GameObjectType.Card, ZoneType.Stack) };
			Assert.True(Card(leftCopy, left).IsSplitHalf());
			// Moving the linked instance to the battlefield makes the zone types differ. Only
			// ignoreInstances still accepts the half.
			leftCopy.LinkedFaceInstances[0].Zone.Type = ZoneType.Battlefield;
			Assert.False(Card(leftCopy, left).IsSplitHalf());
			Assert.True(Card(leftCopy, left).IsSplitHalf(ignoreInstances: true));
			// Ignoring instances still needs a split copy.
			Assert.False(Card(TestDatabase.Instance(GameObjectType.Card), left).IsSplitHalf(ignoreInstances: true));
		}

		[Fact]
		public void OtherLinkedFaceShapes()
		{
			// Each pair links to the other by grp id. The room lists its two children in order,
			// left first.
			CardPrintingData adventure = Face(200, LinkedFace.AdventureCard, 201);
			CardPrintingData adventureSpell = Face(201, LinkedFace.AdventureSubCard, 200);
			CardPrintingData front = Face(300, LinkedFace.MDFCFaceCard, 301);
			CardPrintingData back = Face(301, LinkedFace.MDFCBackFaceCard, 300);
			CardPrintingData body = Face(400, LinkedFace.PrototypeBody, 401);
			CardPrintingData prototype = Face(401, LinkedFace.PrototypeSpell, 400);
			CardPrintingData room = Face(500, LinkedFace.RoomCard, 501, 502);
			CardPrintingData leftRoom = Face(501, LinkedFace.RoomChildCard, 500);
			CardPrintingData rightRoom = Face(502, LinkedFace.RoomChildCard, 500);
			Assert.True(Card(null, adventure).IsAdventureCard());
			Assert.True(Card(null, adventureSpell).IsAdventureSubCard());
			Assert.True(Card(null, front).IsMDFCCard());
			// Both the front and the back face count as double-faced.
			Assert.True(Card(null, back).IsMDFCCard());
			Assert.True(Card(null, body).IsPrototypeParent());
			Assert.True(Card(null, prototype).IsPrototypeChild());
			Assert.True(Card(null, room).IsRoomParent());
			Assert.True(Card(null, leftRoom).IsRoomChild());
			// 501 comes first in the room's list and is the left room.
			Assert.True(Card(null, leftRoom).IsLeftRoom());
			Assert.False(Card(null, leftRoom).IsRightRoom());
			Assert.True(Card(null, rightRoom).IsRightRoom());
			Assert.False(Card(null, room).IsAdventureCard());
			// A prototype body with no linked faces fails.
			Assert.False(Card(null, Face(600, LinkedFace.PrototypeBody)).IsPrototypeParent());
		}

		[Fact]
		public void LinkedFaceShapeRulesForInstances()
		{
			CardPrintingData adventure = Face(200, LinkedFace.AdventureCard, 201);
			CardPrintingData adventureSpell = Face(201, LinkedFace.AdventureSubCard, 200);
			// An ability never counts as a double-faced card.
			Face(301, LinkedFace.MDFCBackFaceCard, 300);
			// The back face 301 is registered before the front is checked.
			CardPrintingData front = Face(300, LinkedFace.MDFCFaceCard, 301);
			Assert.True(Card(TestDatabase.Instance(GameObjectType.Card), front).IsMDFCCard());
			// The same printing fails once the instance is an ability object.
			Assert.False(Card(TestDatabase.Instance(GameObjectType.Ability), front).IsMDFCCard());

			MtgCardInstance card = TestDatabase.Instance(GameObjectType.Card, ZoneType.Stack);
			// A linked AdventureRight instance in the same zone type as the card makes the card an
			// adventure card.
			card.LinkedFaceInstances.Add(TestDatabase.Instance(GameObjectType.AdventureRight, ZoneType.Stack));
			Assert.True(Card(card, adventure).IsAdventureCard());
			// A zone type mismatch rejects it unless instances are ignored.
			card.LinkedFaceInstances[0].Zone.Type = ZoneType.Battlefield;
			Assert.False(Card(card, adventure).IsAdventureCard());
			Assert.True(Card(card, adventure).IsAdventureCard(ignoreInstances: true));

			// A token copy passes as a card; a plain token does not.
			MtgCardInstance token = TestDatabase.Instance(GameObjectType.Token);
			// Ignoring instances does not admit a plain token; setting IsCopy makes the same token
			// pass.
			Assert.False(Card(token, adventure).IsAdventureCard(ignoreInstances: true));
			token.IsCopy = true;
			Assert.True(Card(token, adventure).IsAdventureCard(ignoreInstances: true));

			// The adventure half under a split object is judged by its printing.
			MtgCardInstance spell = TestDatabase.Instance(GameObjectType.AdventureRight);
			// Without a parent, an AdventureRight instance fails; once a SplitCard parent is set,
			// it passes.
			Assert.False(Card(spell, adventureSpell).IsAdventureSubCard());
			spell.Parent = TestDatabase.Instance(GameObjectType.SplitCard);
			Assert.True(Card(spell, adventureSpell).IsAdventureSubCard());
			// A plain Card instance is not an adventure sub card, even when instances are ignored.
			Assert.False(Card(TestDatabase.Instance(GameObjectType.Card), adventureSpell).IsAdventureSubCard(ignoreInstances: true));
		}

		[Fact]
		public void LinkedFaceToObjectUsesTheFaceIndexAndTokenDefault()
		{
			// The second argument is a face index and defaults to 0, which gives the left object.
			// An index of 1, or 2 on a room, gives the right object.
			Assert.Equal(GameObjectType.SplitCopyLeft, CardUtilities.LinkedFaceToObject(LinkedFace.SplitCard));
			Assert.Equal(GameObjectType.SplitCopyRight, CardUtilities.LinkedFaceToObject(LinkedFace.SplitCard, 1));
			Assert.Equal(GameObjectType.RoomLeft, CardUtilities.LinkedFaceToObject(LinkedFace.RoomCard, 0));
			Assert.Equal(GameObjectType.RoomRight, CardUtilities.LinkedFaceToObject(LinkedFace.RoomCard, 2));
			// When the third argument is true, an adventure at index 1 gives AdventureRight, and a
			// double-faced face gives Token instead of Card.
			Assert.Equal(GameObjectType.AdventureRight, CardUtilities.LinkedFaceToObject(LinkedFace.AdventureCard, 1, true));
			Assert.Equal(GameObjectType.Card, CardUtilities.LinkedFaceToObject(LinkedFace.MDFCFaceCard));
			Assert.Equal(GameObjectType.Token, CardUtilities.LinkedFaceToObject(LinkedFace.MDFCFaceCard, 0, true));
		}
	}
}
