/*
 * Contract that handles one annotation against the old and new game states and returns nothing.
 */
using Alvivik.Mtgo.Gre.External.Messaging;

namespace GreClient.Rules.Annotations
{
    public interface IAnnotationStateParser
    {
	    void Process(AnnotationInfo ai, MtgGameState oldState, MtgGameState newState);
    }
}
