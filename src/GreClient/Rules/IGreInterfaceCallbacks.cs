using System;
using System.Collections.Concurrent;
using Alvivik.Mtgo.Gre.External.Messaging;

namespace GreClient.Rules {
    /// <summary>
    /// An interface used for handling special cases of the GRE packet processing flow
    /// </summary>
    public interface IGreInterfaceCallbacks {
        /// <summary>
        /// When false, annotation parse errors are caught instead of thrown again.
        /// </summary>
        bool ShouldRethrowAnnotationParseExceptions { get; }
        /// <summary>
        /// Drains the incoming queue, passing each message to processMessage; the concurrent queue
        /// lets another thread keep adding messages.
        /// </summary>
        void ProcessQueues( ConcurrentQueue<GREToClientMessage> incomingMessages, Action<GREToClientMessage> processMessage );
        void OnManualDispose();
    }
}
