/*
 * Card enums: a two-state mouse-over value that defaults to None, and the SortType keys passed to
 * IDatabaseUtilities.GetPrimaryPrintings.
 */
namespace Alvivik.Mtga.Cards
{
    public enum MouseOverType
    {
        None = 0,
        MouseOver = 1,
    }

    public enum SortType
    {
        LandLast = 0,
        ColorOrder = 1,
        CreaturesFirst = 2,
        ManaCostDifficulty = 3,
        CMCWithXLast = 4,
        Title = 5,
        MythicToCommon = 6,
        BasicLandsFirst = 7,
        IsNew = 8,
    }
}
