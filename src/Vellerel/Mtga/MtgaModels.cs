/*
 * Declares four empty classes in three namespaces, none of them with members.
 */
namespace Vellerel.Mtga.Decks
{
    public class Client_Deck
    {
    }
}

namespace Vellerel.Mtga.FrontDoor
{
    public class CardRarity
    {
    }
}

namespace Vellerel.Mtga.Models.ClientModels
{
    public class Client_KillSwitchNotification
    {
    }

    public class SystemMessage
    {
    }
}
