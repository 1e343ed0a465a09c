/*
 * Declares custom token lookups over TokenDefinitions, a dictionary keyed by token id string.
 */
using System.Collections.Generic;
using Core.Shared.Code.ClientModels;

namespace Alvivik.Mtga.Providers
{
	/// <summary>
	/// Contains information about custom tokens.
	/// </summary>
	public interface ICustomTokenProvider
	{
		/// <summary>
		/// Settable, so callers can replace the whole map at once.
		/// </summary>
		Dictionary<string, Client_CustomTokenDefinition> TokenDefinitions { get; set; }
		List<Client_CustomTokenDefinitionWithQty> GetCustomTokensOfTypeWithQty(Client_CustomTokenType tokenType);
		/// <summary>
		/// Tests one token id against the same Client_CustomTokenType filter that
		/// GetCustomTokensOfTypeWithQty takes.
		/// </summary>
		bool IsTokenOfType(string tokenId, Client_CustomTokenType tokenType);
	}
}
