/*
 * Shared card text constants: separators, bracket and dash characters, a bold format string, and
 * static readonly arrays, regexes and font sizes, which can't be const because they are not
 * compile-time constants. IFlavorTextProvider adds a Try-style flavor text lookup for a card.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using GreClient.CardData;

namespace Alvivik.Mtga.Cards.Text
{
    public static class Constants
    {
        public const string SPACE = " ";
        public const string COMMA_SEPARATOR = ", ";
        public const string PERIOD_STRING = ". ";
        public const string SEMI_COLON_SEPARATOR = "; ";
        public const char CHAPTER_L_BRACKET = '<';
        public const char CHAPTER_R_BRACKET = '>';
        /// <summary>
        /// The same em dash in string form and char form, for string APIs and char-based calls such
        /// as Split or IndexOf.
        /// </summary>
        public const string EMDASH_STR = "—";
        public const char EMDASH_CHAR = '—';
        public const char ZeroWidthSpace = '\u200B';
        public const string BULLET_STR = "•";
        public const string SPREE_PREFIX = "+ ";
        public static readonly string NEWLINE_BULLET_STR;
        public static readonly string NEWLINE_SPREE_STR;
        /// <summary>
        /// Composite format string: string.Format(BOLD_FORMAT, "Flying") gives
        /// "&lt;b&gt;Flying&lt;/b&gt;".
        /// </summary>
        public const string BOLD_FORMAT = "<b>{0}</b>";
        public static readonly char[] DASH_CHARS;
        public static readonly char[] PLUS_CHARS;
        public static readonly char[] MINUS_CHARS;
        public static readonly char[] COLON_CHARS;
        public static readonly char[] X_CHARS;
        public static readonly IReadOnlyList<float> DEFAULT_FONT_SIZES;
        public static readonly string PARSE_FAILURE_FORMAT;
        /// <summary>
        /// A Regex instance can be used by many threads at once, so one static instance serves
        /// every caller.
        /// </summary>
        public static readonly Regex ABILITY_BEFORE_PARENTHESES_REGEX;
        public static readonly Regex ABILITY_PARENTHETICAL_REGEX;
        public static readonly Regex STRIKETHROUGH_MATCHER;
        public const string CARDNAME_TEXT = "CARDNAME";
    }

    public interface IFlavorTextProvider
    {
        bool TryGetFlavorText(ICardDataAdapter cardData, out string flavorText);
    }
}
