using System;

namespace GreClient.Network
{
    /// <summary>
    /// The various states that the MatchDoor/GRE connection flows through as the match is being created.
    ///
    /// The general flow is...
    ///
    /// -> Disconnected -> ConnectedToMatchDoor -> ConnectedToMatchDoor_CreatingMatch -->
    /// -> Disconnected -> ConnectedToMatchDoor -> ConnectedToMatchDoor_MatchCreated ->
    /// -> Disconnected -> ConnectedToMatchDoor_ConnectingToGRE -> ConnectedToMatchDoor_ConnectedToGRE_Waiting -> Playing -> Disconnected -> MatchCompleted
    ///
    /// Disconnected can also happen anywere along the way, at which point it gets to MatchCompleted
    /// </summary>
    [Serializable] public enum MatchDoorConnectionState
    {
        /// <summary>
        /// None comes before Disconnected and marks a connection that has not started yet.
        /// </summary>
        None,
        Disconnected,
        ConnectedToMatchDoor,
        ConnectedToMatchDoor_CreatingMatch,
        ConnectedToMatchDoor_MatchCreated,
        ConnectedToMatchDoor_ConnectingToGRE,
        ConnectedToMatchDoor_ConnectedToGRE_Waiting,
        Playing,
        /// <summary>
        /// MatchCompleted is the final state and is reached after any disconnect.
        /// </summary>
        MatchCompleted,
    }
}
