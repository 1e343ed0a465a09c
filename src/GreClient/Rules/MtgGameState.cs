using System.Collections.Generic;

namespace GreClient.Rules
{
    /// <summary>
    /// The objects of one game, by instance id, and its delayed triggers.
    /// </summary>
    public class MtgGameState
    {
        public Dictionary<uint, MtgCardInstance> Cards { get; } = new Dictionary<uint, MtgCardInstance>();

        public List<DelayedTriggerData> DelayedTriggerAffectees { get; } = new List<DelayedTriggerData>();

        public bool TryGetCard(uint instanceId, out MtgCardInstance instance)
        {
            return Cards.TryGetValue(instanceId, out instance);
        }
    }
}
