/*
 * Contract for the match and GRE connection. Connect opens it from a config, CreateMatch and
 * ConnectToGRE drive match setup, and SendMessage sends client messages to the GRE. Incoming GRE
 * messages, server exceptions, match results, lost or failed connections and state changes are
 * reported through events. MatchId, McFabricUri, SystemSeatId, MatchDoorState and History describe
 * the current session.
 */
using System;
using Alvivik.Mtgo.Gre.External.Messaging;
using Vellerel.Arena.TcpConnection;
using Core.Shared.Code.DebugTools;
using Newtonsoft.Json.Linq;
using Vellerel.Arena.Client.Logging;

namespace GreClient.Network {
    public interface IGREConnection {
        /// <summary>
        /// Raised with two MatchDoorConnectionState values for each state change.
        /// </summary>
        event Action<MatchDoorConnectionState,MatchDoorConnectionState> MatchConnectionStateChanged;
        event Action<GREToClientMessage> MessageReceived;
        event Action<string, string, string> ServerExceptionReceived;
        event Action<MatchResult> MatchCompleted;
        event Action<string> ConnectionLost;
        event Action<string> ConnectionFailed;
        void Connect(ConnectionConfig greConnectionConfig);
        void Close(TcpConnectionCloseType status, string reason);
        void ProcessMessages();
        void CreateMatch(ClientToMatchServiceMessage createMatchMsg, uint creatorSeatId);
        void ConnectToGRE(string mcFabricUri, string matchId);
        void SendMessage(ClientToGREMessage msg);
        string MatchId { get; }
        string McFabricUri { get; }
        MatchDoorConnectionState MatchDoorState { get; }
        uint SystemSeatId { get; }
		IConnectionHistory History { get; }

        /// <summary>
        /// Returns message statistics as a Newtonsoft JObject.
        /// </summary>
        JObject GetGreMessageStats();
    }
}
