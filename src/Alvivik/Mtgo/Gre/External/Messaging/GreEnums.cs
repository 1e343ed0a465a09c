/*
 * Enums for the card model's game objects, linked faces, types, colours, zones, counters and
 * ability details. ManaColor alone is a bit-flag set; the rest are plain values, some with no
 * members or only a None member.
 */
using System;

namespace Alvivik.Mtgo.Gre.External.Messaging
{
    // Enums of the card model, with the members that the card rules name. Where no member means
    // "none", the first one starts at 1, so that an unset value matches none of them.

    public enum GameObjectType
    {
        Card = 1,
        Token,
        Ability,
        Emblem,
        SplitCard,
        SplitCopyLeft,
        SplitCopyRight,
        SecondaryCard,
        AdventureRight,
        Prototype,
        MDFCBackFace,
        RoomLeft,
        RoomRight
    }

    public enum LinkedFace
    {
        SplitCard = 1,
        SplitHalfCard,
        AdventureCard,
        AdventureSubCard,
        MDFCFaceCard,
        MDFCBackFaceCard,
        PrototypeBody,
        PrototypeSpell,
        RoomCard,
        RoomChildCard
    }

    public enum CardType
    {
        Artifact = 1,
        Battle,
        Creature,
        Enchantment,
        Land,
        Planeswalker
    }

    public enum CardColor
    {
        White = 1,
        Blue,
        Black,
        Red,
        Green,
        Colorless
    }

    /// <summary>
    /// Each member is its own bit, so colours combine with |; GetUncombinedColors in CardExtensions
    /// splits a combination back into them.
    /// </summary>
    [Flags]
    public enum ManaColor
    {
        /// <summary>
        /// White | Green is 1 | 16 = 17.
        /// </summary>
        White = 1,
        Blue = 2,
        Black = 4,
        Red = 8,
        Green = 16,
        Generic = 32
    }

    public enum SuperType
    {
        Basic = 1
    }

    public enum SubType
    {
    }

    public enum ZoneType
    {
        /// <summary>
        /// CardData.ZoneType returns default(ZoneType), value 0, when there is no zone, and that
        /// matches none of these members.
        /// </summary>
        Revealed = 1,
        Stack,
        Battlefield
    }

    public enum Visibility
    {
        Public = 1
    }

    public enum CounterType
    {
        Deathtouch = 1,
        FirstStrike,
        Flying,
        Hexproof,
        Lifelink,
        Reach,
        Trample,
        Vigilance,
        Indestructible,
        Menace,
        Exalted
    }

    public enum ReasonFaceDown
    {
        /// <summary>
        /// Here None is 0, so an unset value of this enum equals None.
        /// </summary>
        None
    }

    public enum AbilityCategory
    {
        None
    }

    public enum AbilitySubCategory
    {
        /// <summary>
        /// None is 0 and TapForMana is 1.
        /// </summary>
        None,
        TapForMana
    }

    public enum AbilityWord
    {
        None
    }

    public enum RequiresConfirmation
    {
        None
    }

    public enum MiscellaneousTerm
    {
        None
    }

    public enum AbilityPaymentType
    {
        None
    }

    public enum GroupingStyle
    {
    }

    public enum NumericInputType
    {
    }

    public enum StaticList
    {
    }
}
