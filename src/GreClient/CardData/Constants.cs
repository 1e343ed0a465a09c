/*
 * Static tables shared by card-data code: numeric ids for abilities, titles, prompts and
 * wildcards, string keys for ability words and link types, a map from keyword counters to ability
 * ids, and a map from "o"-prefixed mana symbols to "x"-prefixed ones. It also holds compiled
 * regular expressions that pick mana costs, loyalty costs, a paw-print name attribute and die-roll
 * rows out of card text. The collections and Regex objects are built by static initializers before
 * first use. An error in any of them, such as a duplicate dictionary key or an invalid pattern,
 * surfaces as a TypeInitializationException the first time Constants is touched.
 */
using Alvivik.Mtgo.Gre.External.Messaging;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace GreClient.CardData
{
    public static class Constants
    {
        public const UInt32 ABIL_ID_DEATHTOUCH = 1;
        public const UInt32 ABIL_ID_FIRSTSTRIKE = 6;
        public const UInt32 ABIL_ID_FLYING = 8;
        public const UInt32 ABIL_ID_HEXPROOF = 10;
        public const UInt32 ABIL_ID_LIFELINK = 12;
        public const UInt32 ABIL_ID_REACH = 13;
        public const UInt32 ABIL_ID_TRAMPLE = 14;
        public const UInt32 ABIL_ID_VIGILANCE = 15;
        public const UInt32 ABIL_ID_KICKER = 34;
        public const UInt32 ABIL_ID_FLASHBACK = 35;
        public const UInt32 ABIL_ID_MORPH = 37;
        public const UInt32 ABIL_ID_SUSPEND = 63;
        public const UInt32 ABIL_ID_DELVE = 67;  // AbilityType_ID, Delve
        public const UInt32 ABIL_ID_CHANGELING = 74;
        public const UInt32 ABIL_ID_EVOKE = 75;
        public const UInt32 ABIL_ID_EXALTED = 84;
        public const UInt32 ABIL_ID_INFECT = 91;
        public const UInt32 ABIL_ID_OVERLOAD = 97; // AbilityType_ID, Overload
        public const UInt32 ABIL_ID_FUSE = 103;
        public const UInt32 ABIL_ID_INDESTRUCTIBLE = 104;
        public const UInt32 ABIL_ID_MENACE = 142;
        public const UInt32 ABIL_ID_MANIFEST = 145; // AbilityType_ID
        public const UInt32 ABIL_ID_EMERGE = 147;
        public const UInt32 ABIL_FREE_CAST = 149; // AbilityType_ID, Defensive
        public const UInt32 ABIL_ID_DEVOID = 151;
        public const UInt32 ABIL_ID_CHAPTER = 166;
        public const UInt32 ABIL_ID_SPECTACLE = 174;
        public const UInt32 ABIL_ID_COMPANION = 202;  // AbilityType_ID, Defensive
        public const UInt32 ABIL_ID_MUTATE = 203;
        public const UInt32 ABIL_ID_FORETELL = 208;
        public const UInt32 ABIL_ID_WARD = 211;
        public const UInt32 ABIL_ID_EXPLOIT = 222;
        public const UInt32 ABIL_ID_RECONFIGURE = 237;
        public const UInt32 ABIL_ID_COMPLEATED = 238;
        public const UInt32 ABIL_ID_BLITZ = 240;
        public const UInt32 ABIL_ID_CASUALTY = 241;
        public const UInt32 ABIL_ID_RECONFIGURE_ATTACH = 243;
        public const UInt32 ABIL_ID_RECONFIGURE_UNATTACH = 244;
        public const UInt32 ABIL_ID_INTENSITY = 249;
        public const UInt32 ABIL_ID_SPECIALIZE = 254;
        public const UInt32 ABIL_ID_READAHEAD = 260;
        public const UInt32 ABIL_ID_PROTOTYPE = 263;
        public const UInt32 ABIL_ID_TOXIC = 264;
        public const UInt32 ABIL_ID_BACKUP = 287;
        public const UInt32 ABIL_ID_CRAFT_WITH = 305;
        public const UInt32 ABIL_ID_DISGUISE = 307;
        public const UInt32 ABIL_ID_CLOAK = 314;
        public const UInt32 ABIL_ID_WARD_2 = 141939;
        public const UInt32 ABIL_ID_SPREE = 330;
        public const UInt32 ABIL_ID_CONSPIRACY_UNRAVELER = 170403;
        public const UInt32 ABIL_ID_BESTOW = 335;
        public const UInt32 ABIL_ID_OFFSPRING = 341;
        public const UInt32 ABIL_ID_GIFT = 342;
        public const UInt32 ABIL_ID_UNLOCK_LEFT = 349;
        public const UInt32 ABIL_ID_UNLOCK_RIGHT = 350;
        public const UInt32 ABIL_ID_MANIFEST_DREAD = 351;
        public const UInt32 ABIL_ID_EXERT = 162;  // AbilityType.ID, Defensive
        public const UInt32 ABIL_ID_ENLIST = 261;  // AbilityType.ID, Defensive
        public const UInt32 ABIL_ID_SIEGE_DEFEATED = 278;  // AbilityType.ID, None, siege dies trigger
        public const UInt32 ABIL_ID_RING_COUNT = 290;  // Ability related to the number of times you've completed the ring temptation
        public const UInt32 ABIL_ID_BARGAIN = 303; // Ability ID for "bargain"

        public const UInt32 ABIL_ID_ADD_COLLORLESS_MANA = 1152;
        public const UInt32 ABIL_ID_KIRA_ADDED = 7884;
        public const UInt32 ABIL_ID_HAKTOS_PROTECTION = 136774;
        public const UInt32 ABIL_ID_YIDARO_COUNT = 137285;
        public const UInt32 ABIL_ID_JODAH_ALT_CAST = 7022;
        public const uint ABIL_ID_LILIANA_OF_THE_VEIL_ULT = 99470;

        // Adventure cast permission
        public const UInt32 ABIL_ID_ADVENTURE_CAST_PERMISSION = 196u;

        public const UInt32 ABIL_ID_OKO_RINGLEADER_TRIGGERED = 171987;

        // Lost Jitte charge counters
        public const UInt32 ABIL_ID_LOST_JITTE_CHARGE_COUNTER = 172070;

        // The Ring
        public const uint GRP_ID_THE_RING = 87496;
        public const UInt32 ABIL_ID_RING_BEARER_1 = 169427;
        public const UInt32 ABIL_ID_RING_BEARER_2 = 169428;
        public const UInt32 ABIL_ID_RING_BEARER_3 = 169429;
        public const UInt32 ABIL_ID_RING_BEARER_4 = 169430;

        public const uint ABIL_ID_COILING_REBIRTH = 173946;
        public const uint ABIL_ID_GIFT_A_CARD = 173832;
        public const uint ABIL_ID_VIGOROUS_FARMING = 176328;

        // Nowhere to Run
        public const uint ABIL_ID_NOWHERE_TO_RUN = 174396;

        /// <summary>
        /// Eleven counter types map to the keyword constants above. Any other CounterType has no
        /// entry, so the indexer throws KeyNotFoundException and TryGetValue returns false.
        /// </summary>
        public static IReadOnlyDictionary<CounterType, UInt32> KEYWORD_COUNTER_ABILITY_IDS = new Dictionary<CounterType, UInt32>
        {
            {CounterType.Deathtouch, ABIL_ID_DEATHTOUCH},
            {CounterType.FirstStrike, ABIL_ID_FIRSTSTRIKE},
            {CounterType.Flying, ABIL_ID_FLYING},
            {CounterType.Hexproof, ABIL_ID_HEXPROOF},
            {CounterType.Lifelink, ABIL_ID_LIFELINK},
            {CounterType.Reach, ABIL_ID_REACH},
            {CounterType.Trample, ABIL_ID_TRAMPLE},
            {CounterType.Vigilance, ABIL_ID_VIGILANCE},
            {CounterType.Indestructible, ABIL_ID_INDESTRUCTIBLE},
            {CounterType.Menace, ABIL_ID_MENACE},
            {CounterType.Exalted, ABIL_ID_EXALTED},
        };

        public const UInt32 GRP_ID_WILDCARD_COMMON = 9;
        public const UInt32 GRP_ID_WILDCARD_UNCOMMON = 8;
        public const UInt32 GRP_ID_WILDCARD_RARE = 7;
        public const UInt32 GRP_ID_WILDCARD_MYTHICRARE = 6;

        public const string ABIL_WORD_MENTOR = "Mentor";
        public const string ABIL_WORD_LIFEGAINEDTHISTURN = "LifeGainedThisTurn";
        public const string ABIL_WORD_LINKINFOPARITY = "LinkInfoParity";
        public const string ABIL_WORD_LINKINFOAMOUNT = "LinkInfoAmount";
        public const string ABIL_WORD_LINKINFO_PAIDLIFE = "LinkInfoPaidLife";

        public const string LINK_TYPE_CARDNAME = "CardName";
        public const string LINK_TYPE_COLOR = "Color";
        public const string LINK_TYPE_TYPE = "Type";
        public const string LINK_TYPE_ATTRIBUTEDINSTANCE = "AttributedInstance";
        public const string LINK_TYPE_AMOUNT = "Amount";
        public const string LINK_TYPE_PARITY = "Parity";
        public const string LINK_TYPE_GAMEPLAYER = "GamePlayer";
        public const string LINK_TYPE_ANCHORWORD = "AnchorWord";

        public const UInt32 TITLE_ID_PLAINS = 648;
        public const UInt32 TITLE_ID_ISLAND = 652;
        public const UInt32 TITLE_ID_SWAMP = 653;
        public const UInt32 TITLE_ID_MOUNTAIN = 1250;
        public const UInt32 TITLE_ID_FOREST = 647;
        public const UInt32 TITLE_ID_WASTES = 3142;
        public const UInt32 TITLE_ID_GOLDBERRY = 703215;
        public const uint TITLE_ID_DIVINE_RESILIENCE = 823181;

        public const UInt32 PROMPT_ID_FORAGE = 13422;
		public const UInt32 PROMPT2_ID_FORAGE = 13423;

		/// <summary>
		/// Matches "o(" plus digits, slashes, lowercase letters or whitespace, then ")", and
		/// captures the inside in group 1: "o(w/p)" gives "w/p". Uppercase letters are outside the
		/// class, so "o(W/P)" does not match.
		/// </summary>
		public static readonly Regex MANA_MATCHER_FOR_CAPITALIZATION = new Regex(
            @"o\(([0-9\/a-z\s]*)\)",
            RegexOptions.Singleline | RegexOptions.Compiled);

        /// <summary>
        /// Matches braces holding only whitespace and "o" symbols, where each "o" is followed by
        /// one or more listed characters or "Si". "{oW oU}" matches because the space stays in the
        /// inner run and the lowercase "o" ends it and starts the next symbol. "{}" matches too,
        /// and unlike the cost matcher this one allows spaces and Y.
        /// </summary>
        public static readonly Regex MANA_MATCHER_FOR_SPACE_REPLACEMENT = new Regex(
            @"{(?>\s|o(?>[0-9WUBRGCXYTEPH()\/\s]|Si)+)*}",
            RegexOptions.Singleline | RegexOptions.Compiled);

        /// <summary>
        /// Matches a brace-wrapped cost with no spaces, where each token is "o" plus one to three
        /// symbols, or "o(" plus three to five symbols or slashes and ")". Tokens are atomic and
        /// greedy, so "{o2oWoW}" splits as o2, oW, oW and "{o(W/P)}" uses the parenthesised form.
        /// "{oW oU}" fails on the space.
        /// </summary>
        public static readonly Regex MANA_COST_BRACES_MATCHER = new Regex(
            @"{(?>o(?>[0-9WUBRGCXTEPH]|Si){1,3}|o\((?>[0-9WUBRGCXTEPH\/]|Si){3,5}\))*}",
            RegexOptions.Singleline | RegexOptions.Compiled);
        /// <summary>
        /// Uses the same tokens as the brace matcher without the braces, one per match in group 1.
        /// Greedy runs join letters not separated by "o", so "oWU" is one match even though the
        /// table below has no such key, and a lookup with a match can miss.
        /// </summary>
        public static readonly Regex OLDSCHOOL_MANA_COST_MATCHER = new Regex(
            @"(o(?>[0-9WUBRGCXTEPH]|Si){1,3}|o\((?>[0-9WUBRGCXTEPH\/]|Si){3,5}\))",
            RegexOptions.Singleline | RegexOptions.Compiled);
        /// <summary>
        /// These spellings double as keys in the table below, so editing one changes which input
        /// maps there.
        /// </summary>
        public const string MANA_W = "oW";
        public const string MANA_U = "oU";
        public const string MANA_B = "oB";
        public const string MANA_R = "oR";
        public const string MANA_G = "oG";
        public const string MANA_W_PHY = "o(W/P)";
        public const string MANA_U_PHY = "o(U/P)";
        public const string MANA_B_PHY = "o(B/P)";
        public const string MANA_R_PHY = "o(R/P)";
        public const string MANA_G_PHY = "o(G/P)";
		/// <summary>
		/// Each "o" spelling maps to one "x" spelling, and hybrid pairs written in either order
		/// share one output: "o(U/W)" and "o(W/U)" both give "xWU". Phyrexian symbols accept P
		/// first or last, so "o(P/W)" and "o(W/P)" both give "xPW". Lookups use the default
		/// ordinal, case-sensitive comparer, so "ow" finds nothing.
		/// </summary>
		public static IReadOnlyDictionary<string, string> OLDSCHOOL_COSTCODE_TO_NEWSCHOOL_COSTCODE = new Dictionary<string, string>
		{
			{"o20", "x20"},
			{"o19", "x19"},
			{"o18", "x18"},
			{"o17", "x17"},
			{"o16", "x16"},
			{"o15", "x15"},
			{"o14", "x14"},
			{"o13", "x13"},
			{"o12", "x12"},
			{"o11", "x11"},
			{"o10", "x10"},
			{"o9", "x9"},
			{"o8", "x8"},
			{"o7", "x7"},
			{"o6", "x6"},
			{"o5", "x5"},
			{"o4", "x4"},
			{"o3", "x3"},
			{"o2", "x2"},
			{"o1", "x1"},
			{"o0", "x0"},
			{MANA_W, "xW"},
			{MANA_U, "xU"},
			{MANA_B, "xB"},
			{MANA_R, "xR"},
			{MANA_G, "xG"},
			{"oX", "xX"},
			{"oT", "xT"},
			{"oE", "xE"},
			{"oC", "xC"},
			{"oSi", "xS"},
			{"o(W/U)", "xWU"},
			{"o(U/W)", "xWU"},
			{"o(W/B)", "xWB"},
			{"o(B/W)", "xWB"},
			{"o(W/U/P)", "xWUP"},
			{"o(U/W/P)", "xWUP"},
			{"o(W/B/P)", "xWBP"},
			{"o(B/W/P)", "xWBP"},
			{"o(U/B)", "xUB"},
			{"o(B/U)", "xUB"},
			{"o(U/R)", "xUR"},
			{"o(R/U)", "xUR"},
			{"o(U/B/P)", "xUBP"},
			{"o(B/U/P)", "xUBP"},
			{"o(U/R/P)", "xURP"},
			{"o(R/U/P)", "xURP"},
			{"o(R/G)", "xRG"},
			{"o(G/R)", "xRG"},
			{"o(R/W)", "xRW"},
			{"o(W/R)", "xRW"},
			{"o(R/G/P)", "xRGP"},
			{"o(G/R/P)", "xRGP"},
			{"o(R/W/P)", "xRWP"},
			{"o(W/R/P)", "xRWP"},
			{"o(G/U)", "xGU"},
			{"o(U/G)", "xGU"},
			{"o(G/W)", "xGW"},
			{"o(W/G)", "xGW"},
			{"o(G/U/P)", "xGUP"},
			{"o(U/G/P)", "xGUP"},
			{"o(G/W/P)", "xGWP"},
			{"o(W/G/P)", "xGWP"},
			{"o(B/G)", "xBG"},
			{"o(G/B)", "xBG"},
			{"o(B/R)", "xBR"},
			{"o(R/B)", "xBR"},
			{"o(B/G/P)", "xBGP"},
			{"o(G/B/P)", "xBGP"},
			{"o(B/R/P)", "xBRP"},
			{"o(R/B/P)", "xBRP"},
			{"o(2/W)", "x2W"},
			{"o(2/U)", "x2U"},
			{"o(2/B)", "x2B"},
			{"o(2/R)", "x2R"},
			{"o(2/G)", "x2G"},
			{"o(2/C)", "x2C"},
			{"o(2/W/P)", "x2WP"},
			{"o(2/U/P)", "x2UP"},
			{"o(2/B/P)", "x2BP"},
			{"o(2/R/P)", "x2RP"},
			{"o(2/G/P)", "x2GP"},
			{"o(2/C/P)", "x2CP"},
			{"o(P/W)", "xPW"},
			{MANA_W_PHY, "xPW"},
			{"o(P/U)", "xPU"},
			{MANA_U_PHY, "xPU"},
			{"o(P/B)", "xPB"},
			{MANA_B_PHY, "xPB"},
			{"o(P/R)", "xPR"},
			{MANA_R_PHY, "xPR"},
			{"o(P/G)", "xPG"},
			{MANA_G_PHY, "xPG"},
			{"o(P/C)", "xPC"},
			{"o(C/P)", "xPC"},
			{"oP", "xP"},
			{"oH", "xH"},
			{"o(C/W)", "xCW"},
			{"o(C/U)", "xCU"},
			{"o(C/B)", "xCB"},
			{"o(C/R)", "xCR"},
			{"o(C/G)", "xCG"},
		};

		/// <summary>
		/// Matches a bracketed loyalty cost: "[0]", or a sign followed by X, x or 1 to 99 without a
		/// leading zero, such as "[+1]", "[-X]" or "[-12]". Group 1 is the inside and group 2 the
		/// part after the sign. "[+0]", "[1]" and "[-100]" do not match.
		/// </summary>
		public static readonly Regex INLINE_LOYALTY_COST_MATCHER = new Regex(@"\[(0|[-+]([xX]|[1-9][0-9]?))\]",
		                                                           RegexOptions.Singleline | RegexOptions.Compiled);

		/// <summary>
		/// Finds the literal attribute name="xH". "xH" is also the value the table above gives for
		/// "oH".
		/// </summary>
		public static readonly Regex INLINE_PAW_PRINT_NAME_MATCHER = new Regex(
			@"name=\""xH\""",
			RegexOptions.Singleline | RegexOptions.Compiled);
			
		/// <summary>
		/// EXERT_ATTACK_ID and ENLIST_ATTACK_ID hold the same numbers as ABIL_ID_EXERT and
		/// ABIL_ID_ENLIST, so each pair stays equal only if both sides are edited together.
		/// </summary>
		public const UInt32 NORMAL_ATTACK_ID = 0;
		public const UInt32 EXERT_ATTACK_ID = 162;
		public const UInt32 ENLIST_ATTACK_ID = 261;

		/// <summary>
		/// This set refers to ABIL_ID_PRODUCE_* declared below, which works because const values
		/// are fixed at compile time, whereas a static readonly field read before its own
		/// initializer ran would still hold its default. ABIL_ID_PRODUCE_ANYCOL is not in the set.
		/// </summary>
		public static readonly HashSet<UInt32> BASIC_MANA_ABIL_IDS = new HashSet<UInt32>
		{
			ABIL_ID_PRODUCE_W,
			ABIL_ID_PRODUCE_U,
			ABIL_ID_PRODUCE_B,
			ABIL_ID_PRODUCE_R,
			ABIL_ID_PRODUCE_G,
		};

		public const UInt32 ABIL_ID_PRODUCE_W = 1001;
		public const UInt32 ABIL_ID_PRODUCE_U = 1002;
		public const UInt32 ABIL_ID_PRODUCE_B = 1003;
		public const UInt32 ABIL_ID_PRODUCE_R = 1004;
		public const UInt32 ABIL_ID_PRODUCE_G = 1005;
		public const UInt32 ABIL_ID_PRODUCE_ANYCOL = 1055;

		/// <summary>
		/// Matches one die-roll row. Group 1 is a range with optional &lt;nobr&gt; tags: one or two
		/// digits, then optionally a plus or a dash with one or two more digits, in ASCII or
		/// full-width form. Then comes an ASCII or full-width bar and group 2, one or more
		/// sentences ending in "." or "。" with no dot or bar inside. In "1–9 | Gain 3 life. 10–20 |
		/// Draw." the sentence repeat stops at the next bar, so the matches are "1–9"/"Gain 3
		/// life." and "10–20"/"Draw.".
		/// </summary>
		public static readonly Regex DIE_ROLL_ENTRY_MATCH = new Regex(
			@"((?:<nobr>)?\d{1,2}(?:[+＋]|[-–－]\d{1,2})?(?:</nobr>)?)\s?[|｜]\s?((?:[^.|｜]+[.。])+)",
			RegexOptions.Singleline | RegexOptions.Compiled);

		/// <summary>
		/// Matches just the range. The tags fall outside group 1, so
		/// "&lt;nobr&gt;10–19&lt;/nobr&gt;" gives "10–19" and "20+" gives "20+".
		/// </summary>
		public static readonly Regex DIE_ROLL_RANGE_MATCH = new Regex(
			@"(?:<nobr>)?(\d{1,2}(?:[+＋]|[-–－]\d{1,2})?)(?:</nobr>)?",
			RegexOptions.Singleline | RegexOptions.Compiled);

		private const string CARD_ART_FOLDER_ROOT = "Assets/Core/CardArt/";
	}
}
