using System;

namespace Vellerel.MDN
{
    /// <summary>
    /// Decides whether event cards are granted before a match or only after the prize is claimed.
    /// </summary>
    [Serializable] public enum CardGrantTime
    {
	    /// <summary>
	    /// indicates that users are granted their cards before a match
	    /// </summary>
	    PreMatch,
    
	    /// <summary>
	    /// indicates that users are granted their cards after they claim records
	    /// </summary>
	    PostClaimPrize,
    }
}
