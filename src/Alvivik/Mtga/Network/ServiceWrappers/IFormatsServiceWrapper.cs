/*
 * Declares one call for format data that returns a Promise and can also take a callback receiving
 * the data and an Error.
 */
using System;
using Vellerel.Arena.Promises;
using Vellerel.Models;

namespace Alvivik.Mtga.Network.ServiceWrappers
{
	public interface IFormatsServiceWrapper
	{
		Promise<GetFormatsData> GetFormatData(Action<GetFormatsData, Error> onComplete = null);
	}
}
