/*
 * Declares a single parameterless call that returns a Promise of StartData.
 */
using Vellerel.Arena.Promises;

namespace Alvivik.Mtga.Network.ServiceWrappers
{
	public interface IStartHookServiceWrapper
	{
		Promise<StartData> StartHook();
	}
}
