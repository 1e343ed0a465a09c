/*
 * Declares the event and draft operations: joining and paying, submitting a deck or a choice,
 * resigning or dropping, claiming prizes, joining match or pod queues, and making human or bot
 * draft picks. Most calls take an internal event name and return a Promise of an
 * ICourseInfoWrapper. Draft and pod-queue notifications reach callers through callbacks, each with
 * a matching Add and Remove method.
 */
using System.Collections.Generic;
using EventPage.Components.NetworkModels;
using Vellerel.Arena.Promises;
using Vellerel.MDN;
using Alvivik.Mtga.Cards.Database;
using Vellerel.Unification.Models.Event;
using Vellerel.Unification.Models.Events;
using Vellerel.Mtga.Decks;
using Vellerel.Unification.Models.Draft;
using Vellerel.Unification.Models.Deck;
using Vellerel.Mtga.FrontDoorModels;

namespace Alvivik.Mtga.Network.ServiceWrappers
{
    public interface IEventsServiceWrapper
    {
        Promise<ICourseInfoWrapper> JoinAndPay(string internalEventName, EventEntryCurrencyType currency, int currencyAmount, string tokenId);
        Promise<ICourseInfoWrapper> SubmitEventDeck(string internalEventName, Client_Deck deck);
        Promise<ICourseInfoWrapper> SubmitEventChoice(string internalEventName, string choice, ChoiceType type);
        Promise<ICourseInfoWrapper> SubmitEventDeckFromChoices(string internalEventName, string deckId);
        Promise<ICourseInfoWrapper> ResignFromEvent(string internalEventName);
        Promise<ICourseInfoWrapper> DropFromEvent(string internalEventName);
        Promise<ICourseInfoWrapper> GetEventCourse(string internalEventName);
        Promise<ICourseInfoWrapper> ClaimNoGatePrize(string internalEventName);
        Promise<ICourseInfoWrapper> ClaimPrize(string internalEventName);
        Promise<string> JoinNewMatchQueue(string internalEventName);
        Promise<ActiveEventsResponseV2> GetEvents();
        /// <summary>
        /// Unlike GetEvents, this call needs an ICardDataProvider, and it shares the showAllEvents
        /// flag with GetFilterTags.
        /// </summary>
        Promise<List<EventInfoV3>> GetAllEvents(ICardDataProvider cardDatabase, bool showAllEvents);
        Promise<List<ClientDynamicFilterTag>> GetFilterTags(bool showAllEvents);
        Promise<List<ICourseInfoWrapper>> GetEventCourses();
        Promise<ICourseInfoWrapper> TryRejoinHumanDraft(string internalEventName);
        Promise<ICourseInfoWrapper> CompleteDraft(string internalEventName, bool botDraft);
        Promise<ICourseInfoWrapper> ReadyDraft(string internalEventName, string draftId);
        /// <summary>
        /// Human draft picks and reservations name a card by an int id plus pack and pick numbers,
        /// and they are keyed by draftId rather than by the event name.
        /// </summary>
        Promise<PickResponse> MakeHumanDraftPick(string draftId, int cardId, int packNumber, int pickNumber);
        Promise<PickResponse> PlayerDraftReserveCard(string draftId, int cardId, int packNumber, int pickNumber);
        /// <summary>
        /// Clearing takes only the draftId, with no card or pick numbers.
        /// </summary>
        Promise<PickResponse> PlayerDraftClearReservedCard(string draftId);
        Promise<TablePacksResponse> GetHumanDraftTablePacks(string draftId);
        /// <summary>
        /// Resolves with a Unit rather than course state, unlike most calls here.
        /// </summary>
        Promise<Unit> JoinNewPodQueue(string internalEventName);
        Promise<ModuleResponse> DropFromAllPodQueues();
        Promise<ICourseInfoWrapper> CreateBotDraft(string internalEventName);
        Promise<ClientBotDraftResponse> GetBotDraftStatus(string internalEventName);
        /// <summary>
        /// Bot draft calls are keyed by the event name, not by a draft id.
        /// </summary>
        Promise<ClientBotDraftResponse> MakeBotDraftPick(string internalEventName, int cardId, int packNumber, int pickNumber);
        void AddDraftNotificationCallback(System.Action<DraftNotification> callback);
        void RemoveDraftNotificationCallback(System.Action<DraftNotification> callback);
        void AddPodQueueNotificationCallback(System.Action<PodQueueNotification> callback);
        void RemovePodQueueNotificationCallback(System.Action<PodQueueNotification> callback);
        /// <summary>
        /// Runs synchronously on an already fetched course list and event list, such as the results
        /// of GetEventCourses and GetAllEvents, and returns a course list.
        /// </summary>
        List<ICourseInfoWrapper> CreateCoursesForJoinState(List<ICourseInfoWrapper> courseInfoList, List<EventInfoV3> events);
        Promise<bool> GetJoinEventQueueStatus();
    }
}
