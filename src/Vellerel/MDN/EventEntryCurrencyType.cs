using System;

namespace Vellerel.MDN
{
	/// <summary>
	/// doesn't mirror the type defined by MDN but overlaps
	/// </summary>
	[Serializable] public enum EventEntryCurrencyType
	{	
		/// <summary>
		/// This is gold
		/// </summary>
		Gold,
		
		/// <summary>
		/// This is gems
		/// </summary>
		Gem,
		
		/// <summary>
		/// Sealed only token should be removed at some point but now we need to distinguish between it and general event token
		/// </summary>
		SealedToken,

		/// <summary>
		/// Draft tokens are separate from sealed and general event tokens.
		/// </summary>
		DraftToken,
	
		/// <summary>
		/// This is a free event
		/// </summary>
		Free,

		/// <summary>
		/// Global Token that will be accepted for all events
		/// </summary>
		EventToken,

		/// <summary>
		/// payment option was being supplied by a prize track
		/// </summary>
		None
	}
}
