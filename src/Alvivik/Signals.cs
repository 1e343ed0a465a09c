/*
 * Dispatch and listen contracts for signals, each in a plain form and a form whose payload T must
 * derive from SignalArgs.
 */
using System;

namespace Alvivik
{
    public interface ISignalDispatch
    {
        void Dispatch();
    }

    public interface ISignalDispatch<T> where T : SignalArgs
    {
        void Dispatch(T signalArgs);
    }

    public interface ISignalListen
    {
        event Action Listeners;
    }

    public interface ISignalListen<T> where T : SignalArgs
    {
        event Action<T> Listeners;
    }
}
