/*
 * Empty catalog and store model classes in two namespaces, with no members, so other code can name
 * them.
 */
namespace Alvivik.Mtga.Client.Models.Catalog
{
    public class StoreItem
    {
    }

    public class EmoteCatalog
    {
    }
}

namespace Alvivik.Mtga.Client.Models.Mercantile
{
    public class MercantileCollections
    {
    }

    public class ClientStoreStatus
    {
    }

    public class Client_EntitlementsResponse
    {
    }

    public class Client_VoucherDefinition
    {
    }
}
