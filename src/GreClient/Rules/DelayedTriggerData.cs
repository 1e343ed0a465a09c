/*
 * Struct holding a delayed trigger's affector, ability, affected ids and protobuf details, where
 * copies share the same list and RepeatedField references.
 */
using System.Collections.Generic;
using Google.Protobuf.Collections;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Alvivik.Mtgo.Gre.External.Messaging;

namespace GreClient.Rules
{
    public struct DelayedTriggerData
    {
        public uint AffectorId;
        public uint AbilityId;
        public List<uint> AffectedIds;
        public RepeatedField<KeyValuePairInfo> Details;
    }
}
