/*
 * Checks CardUtilities.DoesInstanceDifferMeaningfullyFromPrinting, which decides whether a
 * game-state card instance has changed from its printing. Each case builds a printing through
 * TestDatabase, makes an instance whose fields copy that printing with Unchanged, and then alters
 * one field to see whether the result flips. Both the CardData overload and the (instance,
 * printing) overload are called.
 */
using System.Collections.Generic;
using Alvivik.Mtgo.Gre.External.Messaging;
using GreClient.CardData;
using GreClient.Rules;
using Xunit;

namespace CardClient.Tests
{
	public class InstanceDifferenceTests
	{
		/// <summary>
		/// xUnit builds a new test class instance for each fact, so every fact starts with an empty
		/// database.
		/// </summary>
		private readonly TestDatabase _db = new TestDatabase();

		/// <summary>
		/// Ability 8 is registered before the printing so its ability ids resolve. Every call uses
		/// grp id 1, so the card provider keeps only the most recent printing under that id.
		/// </summary>
		private CardPrintingData Printing(params CardType[] types)
		{
			_db.Ability(8);
			return _db.Printing(new CardPrintingRecord
			{
				GrpId = 1, TitleId = 11, Types = types, Colors = new[] { CardColor.Blue },
				Power = new StringBackedInt(2), Toughness = new StringBackedInt(3), AbilityIds = new uint[] { 8 }
			});
		}

		/// <summary>
		/// An instance as the game state sends it for that printing, unchanged.
		/// </summary>
		private MtgCardInstance Unchanged(CardPrintingData printing)
		{
			// Each list is built new from the printing's values, so adding to an instance's
			// colours or abilities leaves the printing untouched.
			MtgCardInstance instance = TestDatabase.Instance(GameObjectType.Card, grpId: printing.GrpId);
			instance.TitleId = printing.TitleId;
			instance.CardTypes = new List<CardType>(printing.Types);
			instance.Colors = new List<CardColor>(printing.Colors);
			// 2 and 3 are the values Printing sets, so power and toughness start out equal.
			instance.Power = new StringBackedInt(2);
			instance.Toughness = new StringBackedInt(3);
			instance.Abilities = new List<AbilityPrintingData>(printing.Abilities);
			return instance;
		}

		[Fact]
		public void CounterMakesAnInstanceDiffer()
		{
			CardPrintingData printing = Printing(CardType.Creature);
			MtgCardInstance instance = Unchanged(printing);
			// An untouched instance must not differ; without this baseline, the True assertions
			// that follow would prove nothing.
			Assert.False(CardUtilities.DoesInstanceDifferMeaningfullyFromPrinting(new CardData(instance, printing)));

			// A single counter is enough to make the instance differ even though every other field
			// still matches.
			instance.Counters[CounterType.Flying] = 1;
			Assert.True(CardUtilities.DoesInstanceDifferMeaningfullyFromPrinting(new CardData(instance, printing)));
		}

		[Fact]
		public void DifferenceRules()
		{
			CardPrintingData creature = Printing(CardType.Creature);
			CardPrintingData planeswalker = Printing(CardType.Planeswalker);

			MtgCardInstance copy = Unchanged(creature);
			// Being an object copy counts as a difference even when every other field is equal.
			copy.IsObjectCopy = true;
			Assert.True(CardUtilities.DoesInstanceDifferMeaningfullyFromPrinting(copy, creature));

			// Toughness is ignored on planeswalkers only.
			MtgCardInstance tougher = Unchanged(creature);
			// The numeric value stays 3 and only a string part is added, yet a creature still
			// differs, so the comparison does not go by the number alone.
			tougher.Toughness = new StringBackedInt(3, "*");
			Assert.True(CardUtilities.DoesInstanceDifferMeaningfullyFromPrinting(tougher, creature));
			MtgCardInstance walker = Unchanged(planeswalker);
			// On a planeswalker, even moving toughness from 3 to 5 is not a difference.
			walker.Toughness = new StringBackedInt(5);
			Assert.False(CardUtilities.DoesInstanceDifferMeaningfullyFromPrinting(walker, planeswalker));

			// Abilities differ by id, leaving hidden ones out; a class level always differs.
			MtgCardInstance extra = Unchanged(creature);
			// Hidden ability 900 is skipped, so the compared ids are still just the printing's 8.
			extra.Abilities.Add(_db.Ability(900, isHidden: true));
			Assert.False(CardUtilities.DoesInstanceDifferMeaningfullyFromPrinting(extra, creature));
			// Visible ability 901 makes the id sets unequal.
			extra.Abilities.Add(_db.Ability(901));
			Assert.True(CardUtilities.DoesInstanceDifferMeaningfullyFromPrinting(extra, creature));
			MtgCardInstance levelled = Unchanged(creature);
			levelled.ClassLevel = 1;
			Assert.True(CardUtilities.DoesInstanceDifferMeaningfullyFromPrinting(levelled, creature));
			MtgCardInstance recoloured = Unchanged(creature);
			// The copied colour list gains red while the printing keeps only blue.
			recoloured.Colors.Add(CardColor.Red);
			Assert.True(CardUtilities.DoesInstanceDifferMeaningfullyFromPrinting(recoloured, creature));

			// Emblems are judged by title and ability ids alone.
			MtgCardInstance emblem = Unchanged(creature);
			emblem.ObjectType = GameObjectType.Emblem;
			// For an emblem, a counter on its own is not a difference.
			emblem.Counters[CounterType.Reach] = 1;
			Assert.False(CardUtilities.DoesInstanceDifferMeaningfullyFromPrinting(emblem, creature));
			// The same hidden ability that a creature ignores does make an emblem differ.
			emblem.Abilities.Add(_db.Ability(900, isHidden: true));
			Assert.True(CardUtilities.DoesInstanceDifferMeaningfullyFromPrinting(emblem, creature));
		}
	}
}
