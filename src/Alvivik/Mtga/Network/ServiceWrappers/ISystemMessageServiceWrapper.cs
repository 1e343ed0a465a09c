/*
 * Returns a Promise of MessageOfTheDay and also takes a callback receiving a list of
 * SystemMessageShared.
 */
using Vellerel.Arena.Promises;
using Vellerel.Mtga.FrontDoorModels;
using System;
using System.Collections.Generic;

namespace Alvivik.Mtga.Network.ServiceWrappers
{
	public interface ISystemMessageServiceWrapper
	{
		Promise<MessageOfTheDay> GetSystemMessages(Action<List<SystemMessageShared>> onRequestCompleted);
	}
}
