/*
 * Declares one call that yields card metadata as a Promise of DTO_CardMetadataInfo.
 */
using Vellerel.Arena.Promises;
using Vellerel.Unification.Models.Event;

namespace Alvivik.Mtga.Network.ServiceWrappers
{
	public interface IDesignerMetadataServiceWrapper
	{
		Promise<DTO_CardMetadataInfo> GetDesignerMetadata();
	}
}
