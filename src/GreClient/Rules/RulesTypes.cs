using System.Collections.Generic;
using Alvivik.Mtgo.Gre.External.Messaging;

namespace GreClient.Rules
{
    // Objects of the rules engine that the contracts name; those that the card rules read hold
    // those members as plain data.

    public class GameRulesEvent
    {
    }

    public class ClientUpdateBase
    {
    }

    public class GroupNode
    {
    }

    public class MtgEntity
    {
    }

    public class MtgPlayer
    {
    }

    public class CastingTimeOption
    {
    }

    public class CounterData
    {
    }

    public class AbilityWordData
    {
    }

    public class QualificationData
    {
    }

    public class LinkInfoData
    {
    }

    public class LinkedInfoText
    {
    }

    /// <summary>
    /// An ability that an effect added to an instance.
    /// </summary>
    public class AddedAbilityData
    {
        public uint AbilityId;
    }

    /// <summary>
    /// An action available on an instance, with the colours that paying mana through it would give.
    /// </summary>
    public class ActionInfo
    {
        public List<ManaColor> ManaPaymentColors = new List<ManaColor>();
    }

    public class MtgZone
    {
        public ZoneType Type;
        public Visibility Visibility;
    }
}
