namespace Alvivik.Mtgo.Gre.External.Messaging
{
    // Messages and data of the game server's protocol, declared for the contracts that name them.

    public class Action
    {
    }

    public class GREToClientMessage
    {
    }

    public class ClientToGREMessage
    {
    }

    public class ClientToMatchServiceMessage
    {
    }

    public class MatchResult
    {
    }

    public class AnnotationInfo
    {
    }

    public class Group
    {
    }

    public class KeyValuePairInfo
    {
    }

    public class Prompt
    {
    }

    public class RiderPromptData
    {
    }

    public class ManaQuantity
    {
    }

    public class CardColorFlags
    {
    }

    public class GREPlayerNum
    {
    }
}
