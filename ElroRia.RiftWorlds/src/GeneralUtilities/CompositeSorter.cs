/*
 * Chains comparers: SortCriteria returns the first non-zero result in the order given, and 0 when
 * all of them tie.
 */
namespace ElroRia.RiftWorlds.GeneralUtilities
{
	using System.Collections.Generic;

	
	public class CompositeSorter <T>: BaseComparer<T>
	{
		private readonly List<BaseComparer<T>> comparerList = new List<BaseComparer<T>>();

		public CompositeSorter(params BaseComparer<T>[] comparers)
		{
			comparerList.AddRange(comparers);
		}
		
		public override int SortCriteria(T x, T y)
		{
			for (int index = 0; index < comparerList.Count; index++)
			{
				// The deciding comparer's Compare runs twice, once to test and once to return.
				if (comparerList[index].Compare(x, y) != 0)
				{
					return comparerList[index].Compare(x, y);
				}
			}

			return 0;
		}

		/// <summary>
		/// Sets direction on each child; this sorter's own IsAscending is separate and swaps x and
		/// y before the children see them.
		/// </summary>
		public void SetIsAscending(bool isAscending)
		{
			for (int index = 0; index < comparerList.Count; index++)
			{
				comparerList[index].IsAscending = isAscending;
			}
		}
	}
}
