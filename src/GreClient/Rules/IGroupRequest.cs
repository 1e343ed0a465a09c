using System.Collections.Generic;
using Alvivik.Mtgo.Gre.External.Messaging;

namespace GreClient.Rules {
    /// <summary>
    /// Abstract entry point for group selection choices handled in MTGA clients.
    /// </summary>
    public interface IGroupRequest {
        /// <summary>
        /// Selections must stay between MinSelections and MaxSelections, inclusive.
        /// </summary>
        IReadOnlyList<Group> Groups { get; }
        GroupingStyle Style { get; }
        uint MinSelections { get; }
        uint MaxSelections { get; }
    }
}
