/*
 * Builds a small in-memory card database and prints what the card helpers report for a few
 * hand-made cards: a split card and one of its halves, a land with a mana action, a title string,
 * an ability whose parent is a card, and two frame checks. Every printing is built over the same
 * Cards provider, so linked faces are resolved through its dictionary.
 */
using System;
using System.Collections.Generic;
using Alvivik.Mtga.Cards;
using Alvivik.Mtga.Cards.Database;
using Alvivik.Mtgo.Gre.External.Messaging;
using GreClient.CardData;
using GreClient.Rules;

// A caller's card database: printings by grp id.
class Cards : ICardDataProvider
{
	/// <summary>
	/// Printings keyed by grp id; the Add helper in Main fills it.
	/// </summary>
	public readonly Dictionary<uint, CardPrintingData> ById = new Dictionary<uint, CardPrintingData>();
	public CardPrintingRecord GetCardRecordById(uint id, string skinCode = null) => throw new NotSupportedException();
	/// <summary>
	/// An unknown id gives null, which CardPrintingData leaves out when it resolves linked faces.
	/// </summary>
	public CardPrintingData GetCardPrintingById(uint id, string skinCode = null) => ById.TryGetValue(id, out CardPrintingData printing) ? printing : null;
	public IEnumerable<uint> GetCardIds() => ById.Keys;
}

static class Program
{
	static void Main()
	{
		Cards cards = new Cards();
		// Stores the printing under its record's GrpId and returns it; a second record with the
		// same id replaces the first. Linked faces are looked up only when first read, so 101 and
		// 102 may be added after 100.
		CardPrintingData Add(CardPrintingRecord record) => cards.ById[record.GrpId] = new CardPrintingData(record, cards, NullAbilityDataProvider.Default);

		// A split card and its two halves.
		CardPrintingData split = Add(new CardPrintingRecord { GrpId = 100, LinkedFaceType = LinkedFace.SplitCard, LinkedFaceGrpIds = new uint[] { 101, 102 } });
		CardPrintingData left = Add(new CardPrintingRecord { GrpId = 101, LinkedFaceType = LinkedFace.SplitHalfCard, LinkedFaceGrpIds = new uint[] { 100 } });
		Add(new CardPrintingRecord { GrpId = 102, LinkedFaceType = LinkedFace.SplitHalfCard, LinkedFaceGrpIds = new uint[] { 100 } });
		// A null instance makes CardData read everything from the printing alone.
		Console.WriteLine($"IsSplitCard: {new CardData(null, split).IsSplitCard()}");
		Console.WriteLine($"IsLeftSplitHalf: {new CardData(null, left).IsLeftSplitHalf()}");

		// A land on the battlefield whose mana action would give white or green.
		CardPrintingData land = Add(new CardPrintingRecord { GrpId = 200, Types = new[] { CardType.Land }, FrameColors = new[] { CardColor.Colorless } });
		MtgCardInstance landInstance = new MtgCardInstance { ObjectType = GameObjectType.Card, Zone = new MtgZone { Type = ZoneType.Battlefield } };
		// One entry holding the combined flag White | Green, value 1 | 16 = 17, not two separate
		// entries.
		landInstance.Actions.Add(new ActionInfo { ManaPaymentColors = { ManaColor.White | ManaColor.Green } });
		CardData landCard = new CardData(landInstance, land);
		Console.WriteLine($"GetFrameColors: {string.Join(", ", landCard.GetFrameColors)}");
		Console.WriteLine($"PresentationColor: {landCard.PresentationColor}");

		Console.WriteLine($"FormatComplexTitle: {CardUtilities.FormatComplexTitle("漢（かん）字")}");

		// An ability whose parent is a card.
		MtgCardInstance card = new MtgCardInstance { ObjectType = GameObjectType.Card };
		MtgCardInstance ability = new MtgCardInstance { ObjectType = GameObjectType.Ability, Parent = card };
		// Blank is an empty printing, so only the instance's Parent matters to this check.
		ICardDataAdapter shown = CardUtilities.CreateAbilityModData(new CardData(ability, CardPrintingData.Blank));
		Console.WriteLine($"CreateAbilityModData parent is the card: {ReferenceEquals(shown.Parent, card)}");

		Console.WriteLine($"CanShow moused over: {DynamicCardFrameUtil.CanShow(new CardData(card, CardPrintingData.Blank), null, MouseOverType.MouseOver, default(CardHolderType), false)}");
		// Same call as the line above except for the holder type, so the two lines show that
		// argument's effect.
		Console.WriteLine($"CanShow in a reveal: {DynamicCardFrameUtil.CanShow(new CardData(card, CardPrintingData.Blank), null, MouseOverType.MouseOver, CardHolderType.Reveal, false)}");
	}
}
