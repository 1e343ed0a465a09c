/*
 * Declares empty model types grouped into namespaces by area: events, decks, drafts, listings,
 * graphs, player inventory and front door. None has members or a base type, so none carries data
 * or behaviour. Instances can be created, but they hold nothing.
 */
namespace Vellerel.Unification.Models
{
    public class GraphClientPayload
    {
    }
}

namespace Vellerel.Unification.Models.Event
{
    public class DTO_CardMetadataInfo
    {
    }
}

namespace Vellerel.Unification.Models.Events
{
    public class ActiveEventsResponseV2
    {
    }

    public class EventInfoV3
    {
    }

    public class ClientDynamicFilterTag
    {
    }

    public class ModuleResponse
    {
    }

    public class PodQueueNotification
    {
    }

    public class DTO_JumpStartSelection
    {
    }
}

namespace Vellerel.Unification.Models.Deck
{
    public class Client_DeckSummary
    {
    }

    public class Client_DeckContents
    {
    }

    /// <summary>
    /// No members are declared, so the only value this enum has is the default zero.
    /// </summary>
    public enum DeckActionType
    {
    }
}

namespace Vellerel.Unification.Models.Draft
{
    public class PickResponse
    {
    }

    public class TablePacksResponse
    {
    }

    public class ClientBotDraftResponse
    {
    }

    public class DraftNotification
    {
    }
}

namespace Vellerel.Unification.Models.Mercantile
{
    /// <summary>
    /// This enum has no named values either, so it has only zero.
    /// </summary>
    public enum EListingType
    {
    }

    public class GetListingsV4Response
    {
    }

    public class GetSkusResponseV2
    {
    }

    public class GetSkusAndListingsResponse
    {
    }
}

namespace Vellerel.Unification.Models.Graph
{
    public class ClientGraphDefinitionsResponse
    {
    }

    public class ClientCampaignGraphState
    {
    }

    public class ProcessNodePayloadV2
    {
    }
}

namespace Vellerel.Unification.Models.Player
{
    public class ClientPlayerInventory
    {
    }

    public class ClientBoosterInfo
    {
    }

    public class ClientInventoryUpdateReportItem
    {
    }

    public class CardsAndCacheVersion
    {
    }

    public class InventoryInfo
    {
    }

    public class WildcardBulkRequest
    {
    }
}

namespace Vellerel.Unification.Models.FrontDoor
{
    /// <summary>
    /// Like the other enums here, it is empty and has only its default value.
    /// </summary>
    public enum ECmdType
    {
    }

    public class StaticContentResponse
    {
    }
}
