/*
 * Contract for group-node selection that exposes the groups and a selection cap, checks
 * selectability and submission, and converts a node into groups.
 */
using System.Collections.Generic;
using Alvivik.Mtga.Cards.Database;
using Alvivik.Mtgo.Gre.External.Messaging;

namespace GreClient.Rules
{
    public interface IGroupNodeBehavior
    {

        IReadOnlyList<Group> SelectionGroups { get; }
        uint MaxCardSelections { get; }

        bool CanSubmit(IEnumerable<GroupNode> highestDepthNodes);

        bool IdIsSelectable(uint id, GroupNode node);

        IEnumerable<Group> SubmitNodeToGroups(GroupNode node);
    }
}
