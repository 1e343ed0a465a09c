using System;
using Core.Shared.Code.ClientModels;
using Core.Shared.Code.DebugTools;
using Vellerel.Arena.Client.Logging;
using Vellerel.Arena.Enums.System;
using Vellerel.Arena.TcpConnection;
using Vellerel.Mtga.Models.ClientModels;
using Vellerel.Unification.Models.Player;

namespace Alvivik.Mtga.Network.ServiceWrappers
{
	/// <summary>
	/// Owns the front door connection and its lifecycle, session data and notification
	/// registration.
	/// </summary>
	public interface IFrontDoorConnectionServiceWrapper
	{
		/// <summary>
		/// Exposes the connection object directly.
		/// </summary>
		FrontDoorConnectionAWS FDCAWS { get; }
		FDConnectionState ConnectionState { get; }

		/******************************************************************************/
		/// <summary>
		/// Creates the FDConnection object then assigns it the event handlers.
		/// </summary>
		/// <param name="config">Configuration used to create the connection</param>
		/// <param name="recordHistory">True if you want to record timing information</param>
		/// <param name="loggingConfig">The logging configuration for the front door</param>
		/// <param name="logger">The logger for the front door communication</param>
		/// <param name="OnConnected">The action called when connection has been established</param>
		/******************************************************************************/
		void CreateFDConnection(FDCConnectionConfig config, bool recordHistory, LoggingConfig loggingConfig,
			ILogger logger, Action<ServerErrors, string> OnAuthFailed, Action<string> OnConnectFailed,
			Action OnConnected, Action<TcpConnectionCloseType, string> OnForceClosed);

		/******************************************************************************/
		/// <summary>
		/// Destroys the old connection if it exists.
		/// </summary>
		/// <param name="descriptionOfReason">The closing reason</param>
		/// <param name="tpe">Specific type of closure to help with reconnection</param>
		/******************************************************************************/
		void DestroyFDConnection(TcpConnectionCloseType tpe, string descriptionOfReason);

		/******************************************************************************/
		/// <summary>
		/// Fires off the event which connects.
		/// </summary>
		/// <param name="parameters">The connection parameters</param>
		/******************************************************************************/
		void Connect(FDCConnectionParams parameters);

		/// <summary>
		/// Tells whether the connection is currently queued.
		/// </summary>
		bool IsQueued { get; }
		string SessionId { get; }
		/// <summary>
		/// The ticket can only be written through this interface, never read back.
		/// </summary>
		string SessionTicket { set; }
		IConnectionHistory History { get; }
		/// <summary>
		/// Holds the current kill switch notification.
		/// </summary>
		Client_KillSwitchNotification Killswitch { get; }

		/// <summary>
		/// Adds handlers for connect, connect failure and auth failure; undo the same delegates
		/// with UnregisterConnectionEvents.
		/// </summary>
		void RegisterConnectionEvents(Action OnConnected,
			Action<string> OnConnectFailed,
			Action<ServerErrors, string> OnAuthFailed);

		/// <summary>
		/// Each delegate passed here must be the same instance that was registered, or it will not
		/// be removed.
		/// </summary>
		void UnregisterConnectionEvents(Action OnConnected,
			Action<string> OnConnectFailed,
			Action<ServerErrors, string> OnAuthFailed);

		/******************************************************************************/
		/// <summary>
		/// Processes all fdc messages as long as there is a valid connection
		/// </summary>
		/******************************************************************************/
		void ProcessMessages();

		/******************************************************************************/
		/// <summary>
		/// Performs a connection check
		/// </summary>
		/// <returns>True if fd connection isn't null and the fd connection is connected</returns>
		/******************************************************************************/
		bool Connected { get; }

		/******************************************************************************/
		/// <summary>
		/// Closes the front door connection.
		/// </summary>
		/// <param name="type">The type of closure to perform</param>
		/// <param name="descriptionOfReason">The brief description of why we are closing the connection</param>
		/******************************************************************************/
		void Close(TcpConnectionCloseType type, string descriptionOfReason);

		/// <summary>
		/// Registration pairs: every Register should have a matching UnRegister with the same
		/// delegate, so handlers do not pile up.
		/// </summary>
		void RegisterOnConnectedEvent(Action onConnected);
		void UnRegisterOnConnectedEvent(Action onConnected);

		void RegisterSystemMessageEvent(Action<SystemMessage[]> onMessage);
		void UnRegisterSystemMessageEvent(Action<SystemMessage[]> onMessage);

		/// <summary>
		/// The fully qualified type names keep which notification type is meant clear.
		/// </summary>
		void RegisterKillswitchNotification(Action<Vellerel.Mtga.Models.ClientModels.Client_KillSwitchNotification> action);
		void UnRegisterKillswitchNotification(Action<Vellerel.Mtga.Models.ClientModels.Client_KillSwitchNotification> action);
	}
}
