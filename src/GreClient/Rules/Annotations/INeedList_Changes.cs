/*
 * Write-only hook for handing an implementer a list of game rules event changes.
 */
using System.Collections.Generic;

namespace GreClient.Rules.Annotations
{
	public interface INeedList_Changes
    {
        IReadOnlyList<GameRulesEvent> changes { set; }
    }
}
