/*
 * Font asset names for English, Japanese and Korean default and title fonts, plus a marker string
 * for an invalid key.
 */
namespace MTGA.Loc
{
    public static class Constants
    {
	    public const string FONT_DEFAULT_NAME_EN = "Font_Default";
	    public const string FONT_TITLE_NAME_EN = "Font_Title";
	    public const string FONT_DEFAULT_NAME_JP = "Font_Default_JP";
	    public const string FONT_TITLE_NAME_JP = "Font_Title_JP";
	    public const string FONT_DEFAULT_NAME_KR = "Font_Default_KR";
	    public const string FONT_TITLE_NAME_KR = "Font_Title_KR";

	    /// <summary>
	    /// Includes bold rich-text tags, so it renders bold wherever the tags are honored.
	    /// </summary>
	    public const string INVALID_KEY = "<b>Invalid Key</b>";
    }
}
