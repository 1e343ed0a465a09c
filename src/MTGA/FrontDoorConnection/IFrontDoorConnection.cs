/*
 * Front door contract where SendMessage sends a command with an optional request and returns a
 * typed promise, and an event delivers static content notifications.
 */
using System;
using Vellerel.Arena.Promises;
using Vellerel.Unification.Models.Event;
using Vellerel.Unification.Models.FrontDoor;

namespace MTGA.FrontDoorConnection
{
    public interface IFrontDoorConnection
    {
	    Promise<T> SendMessage<T>(ECmdType cmdType, object request = null);
        event Action<StaticContentResponse> OnMsg_StaticContentNotification;
    }
}
