/*
 * Contract that turns one AnnotationInfo into zero or more game rules events.
 */
using System.Collections.Generic;
using Alvivik.Mtgo.Gre.External.Messaging;

namespace GreClient.Rules.Annotations
{
    public interface IAnnotationEventParser {
		IEnumerable<GameRulesEvent> Process(AnnotationInfo ai);
    }
}
