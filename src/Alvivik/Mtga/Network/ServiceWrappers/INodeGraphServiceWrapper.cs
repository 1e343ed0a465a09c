/*
 * Declares campaign graph calls: fetch all graph definitions or those of one CampaignGraphType,
 * read one graph's state by id, and process one node or several. Ready is a flag callers can
 * check.
 */
using System.Collections.Generic;
using Vellerel.Arena.Enums.CampaignGraph;
using Vellerel.Arena.Promises;
using Vellerel.Mtga.FrontDoorModels;
using Vellerel.Unification.Models;
using Vellerel.Unification.Models.Graph;

namespace Alvivik.Mtga.Network.ServiceWrappers
{
	public interface INodeGraphServiceWrapper
	{
		bool Ready { get; }
		Promise<ClientGraphDefinitionsResponse> GetAllNodeGraphs();
		Promise<ClientGraphDefinitionsResponse> GetNodeGraph(CampaignGraphType campaignGraphType);
		Promise<ClientCampaignGraphState> GetStateForGraph(string graphId);
		Promise<ProcessNodePayloadV2> ProcessNode(string graphId, string nodeId, GraphClientPayload payload = null);
		/// <summary>
		/// Both process calls default payload to null.
		/// </summary>
		Promise<ProcessNodePayloadV2> ProcessNodes(string graphId, List<string> nodeIds, GraphClientPayload payload = null);
	}
}
