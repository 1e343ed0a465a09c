/*
 * Event, game-rule and layout enums plus a small reward struct. Every member has an explicit
 * number, which casts and stored integers depend on; EFormatType alone carries
 * StringEnumConverter, so Json.NET writes its names.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Vellerel.MDN
{
    /// <summary>
    /// Same names as EFormatType and MDNEFormatType, but with None last at 3: casting
    /// FormatType.Draft (0) to EFormatType gives None.
    /// </summary>
    public enum FormatType
    {
        Draft = 0,
        Sealed = 1,
        Constructed = 2,
        None = 3,
    }

    /// <summary>
    /// The three Layout enums all use Undefined = 0 as their unset value.
    /// </summary>
    public enum LayoutEventBladeBehavior
    {
        Undefined = 0,
        EventPage = 1,
        Queue = 2,
        Hidden = 3,
    }

    public enum LayoutResignBehavior
    {
        Undefined = 0,
        Visible = 1,
        Hidden = 2,
    }

    public enum LayoutWinTrackBehavior
    {
        Undefined = 0,
        ByCourse = 1,
        Cumulative = 2,
        HiddenBubbles = 3,
    }

    public struct WinNoGateReward
    {
        public uint Wins;
        public string ChestId;
    }
}

namespace Vellerel.MDN.Client.Models.Event
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum EFormatType
    {
        None = 0,
        Draft = 1,
        Sealed = 2,
        Constructed = 3,
    }
}

namespace Vellerel.MDN.DeckManager
{
    public interface IDeckNameProvider
    {
        IEnumerable<string> GetAllDeckNames();
    }
}

namespace Vellerel.MDN.Services.Models.Event
{
    public enum GameVariant
    {
        None = 0,
        Normal = 1,
        Planechase = 2,
        Vanguard = 3,
        Commander = 4,
        Archenemy = 5,
        TeamVsTeam = 6,
        TwoHeadedGiant = 7,
        Brawl = 8,
    }

    public enum MatchWinCondition
    {
        SingleElimination = 0,
        BestOf3 = 1,
        BestOf5 = 2,
    }

    /// <summary>
    /// None is 3, so an unset field holds Paris, not None.
    /// </summary>
    public enum MulliganType
    {
        Paris = 0,
        Vancouver = 1,
        London = 2,
        None = 3,
    }

    public enum ShuffleRestriction
    {
        None = 0,
        OpeningHand = 1,
        All = 2,
    }

    /// <summary>
    /// Default is 0 and None is 1, so an unset field reads as Default.
    /// </summary>
    public enum TimerPackage
    {
        Default = 0,
        None = 1,
        DirectChallenge = 2,
        BestOfThree = 3,
    }
}

namespace Vellerel.MDN.Services.Models.PlayerInventory.CampaignGraph
{
    public enum DisplayType
    {
        EventPage = 0,
        MatchNode = 1,
    }

    public enum NodeType
    {
        Familiar = 0,
        Queue = 1,
    }
}
