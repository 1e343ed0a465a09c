/*
 * A business-event logging contract, a card skin struct, and deck pile and cosmetic item enums.
 */
using Vellerel.Models.ClientBusinessEvents;

namespace Vellerel.Mtga
{
    public interface IBILogger
    {
        void Send<T>(ClientBusinessEventType businessType, T payload) where T : IClientBusinessEventReq;
    }
}

namespace Vellerel.Mtga.Decks
{
    public struct Client_CardSkin
    {
        /// <summary>
        /// GrpId and ArtId are long, while card lookups such as GetCardRecordById take uint, so a
        /// cast is needed between them.
        /// </summary>
        public long GrpId;
        public string CCV;
        public long ArtId;
    }

    public enum EDeckPile
    {
        Invalid = 0,
        Main = 1,
        Sideboard = 2,
        ReducedSideboard = 3,
        CommandZone = 4,
        Companions = 5,
    }
}

namespace Vellerel.Mtga.Inventory
{
    public enum ClientCosmeticItemType
    {
        cardback = 0,
        avatar = 1,
        pet = 2,
        emote = 3,
        title = 4,
    }
}
