/*
 * Generic filter contract whose ref parameter lets it edit the list or swap in a different one.
 */
using System.Collections.Generic;

namespace GreClient.CardData {
	public interface IListFilter<T> {
		void Filter(ref List<T> list);
	}
}
