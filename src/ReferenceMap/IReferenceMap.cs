/*
 * Lookup that adds references of one type between two ids into a caller's set and reports a bool.
 */
using System.Collections.Generic;

namespace ReferenceMap
{
	public interface IReferenceMap
	{
		bool GetReferences( uint A, ReferenceType type, uint B, ref HashSet<Reference> results );
	}
}
