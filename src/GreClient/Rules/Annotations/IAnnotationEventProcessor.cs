/*
 * Contract that maps a list of annotations, together with the game states before and after, into
 * game rules events.
 */
using System.Collections.Generic;
using Alvivik.Mtgo.Gre.External.Messaging;

namespace GreClient.Rules.Annotations
{
	public interface IAnnotationEventProcessor
    {
	    IEnumerable<GameRulesEvent> Process(IReadOnlyList<AnnotationInfo> annotations, MtgGameState oldState, MtgGameState newState);
    }
}
