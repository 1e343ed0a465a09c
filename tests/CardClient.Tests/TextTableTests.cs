/*
 * Checks the text-processing tables in Constants: regexes that find and rewrite mana cost codes,
 * inline loyalty costs, sprite names and die-roll table rows. It also checks the ability id tables
 * for keyword counters and basic mana, and that several enums go through Json.NET as their member
 * names.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Alvivik.Mtga.Client.Models.Mercantile;
using Alvivik.Mtgo.Gre.External.Messaging;
using GreClient.CardData;
using Newtonsoft.Json;
using Vellerel.MDN.Client.Models.Event;
using Vellerel.Models;
using Xunit;

namespace CardClient.Tests
{
	public class TextTableTests
	{
		[Fact]
		public void OldManaCodesBecomeNewCodes()
		{
			// The matcher splits the cost into separate codes in input order, and each code is
			// then looked up in the table.
			string[] codes = Constants.OLDSCHOOL_MANA_COST_MATCHER.Matches("{o2oWo(U/W)o(2/B/P)}").Select(m => Constants.OLDSCHOOL_COSTCODE_TO_NEWSCHOOL_COSTCODE[m.Value]).ToArray();
			Assert.Equal(new[] { "x2", "xW", "xWU", "x2BP" }, codes);
			// A hybrid code maps to the same new code whichever colour is written first.
			Assert.Equal(Constants.OLDSCHOOL_COSTCODE_TO_NEWSCHOOL_COSTCODE["o(W/U)"], Constants.OLDSCHOOL_COSTCODE_TO_NEWSCHOOL_COSTCODE["o(U/W)"]);
		}

		[Fact]
		public void TextMatchersAndTables()
		{
			Assert.Matches(Constants.MANA_COST_BRACES_MATCHER, "{o2oW}");
			// A braced group holding a code the matcher does not accept gives no match.
			Assert.False(Constants.MANA_COST_BRACES_MATCHER.Match("{oQ}").Success);
			// The match covers the whole braced group, including the space inside it.
			Assert.Equal("{oW oU}", Constants.MANA_MATCHER_FOR_SPACE_REPLACEMENT.Match("Add {oW oU}.").Value);
			// Group 1 holds the lower-case content inside the parentheses.
			Assert.Equal("w/p", Constants.MANA_MATCHER_FOR_CAPITALIZATION.Match("pay o(w/p)").Groups[1].Value);

			// Plain 0 and the two-digit -10 match, but +0 and the zero-padded -05 do not.
			Assert.Equal(new[] { "[+2]", "[-X]", "[0]", "[-10]" }, Constants.INLINE_LOYALTY_COST_MATCHER.Matches("[+2] [-X] [0] [-10] [+0] [-05]").Select(m => m.Value));
			Assert.Matches(Constants.INLINE_PAW_PRINT_NAME_MATCHER, "<sprite name=\"xH\">");

			// Group 1 is the range column with its tags, and group 2 is the text after the
			// separator.
			Match row = Constants.DIE_ROLL_ENTRY_MATCH.Match("<nobr>10–19</nobr> | You gain 3 life. Draw a card.");
			Assert.Equal("<nobr>10–19</nobr>", row.Groups[1].Value);
			Assert.Equal("You gain 3 life. Draw a card.", row.Groups[2].Value);
			Assert.Equal("10–19", Constants.DIE_ROLL_RANGE_MATCH.Match(row.Groups[1].Value).Groups[1].Value);
			// A full-width separator is accepted too, and the range may be open-ended, as in 20+.
			Assert.Equal("20+", Constants.DIE_ROLL_ENTRY_MATCH.Match("20+｜Win the game。").Groups[1].Value);

			Assert.Equal(Constants.ABIL_ID_FLYING, Constants.KEYWORD_COUNTER_ABILITY_IDS[CounterType.Flying]);
			Assert.Equal(Constants.ABIL_ID_EXALTED, Constants.KEYWORD_COUNTER_ABILITY_IDS[CounterType.Exalted]);
			// The table holds exactly 11 entries, so this count must change along with the table.
			Assert.Equal(11, Constants.KEYWORD_COUNTER_ABILITY_IDS.Count);
			Assert.Contains(Constants.ABIL_ID_PRODUCE_G, Constants.BASIC_MANA_ABIL_IDS);
		}

		[Fact]
		public void StringEnumsWriteTheirMemberNames()
		{
			// These enums are written as quoted member names rather than numbers, and reading back
			// accepts the name.
			Assert.Equal("\"QuestReward\"", JsonConvert.SerializeObject(InventoryUpdateSource.QuestReward));
			Assert.Equal("\"Sealed\"", JsonConvert.SerializeObject(EFormatType.Sealed));
			Assert.Equal("\"Voucher\"", JsonConvert.SerializeObject(TreasureType.Voucher));
			Assert.Equal(TreasureType.Gem, JsonConvert.DeserializeObject<TreasureType>("\"Gem\""));
		}
	}
}
