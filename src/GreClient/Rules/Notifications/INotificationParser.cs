/*
 * Disposable contract that translates a GRE message into a client update.
 */
using System;
using Alvivik.Mtgo.Gre.External.Messaging;

namespace GreClient.Rules.Notifications
{
	public interface INotificationParser : IDisposable
	{
		ClientUpdateBase Translate( GREToClientMessage msg );
	}
}
