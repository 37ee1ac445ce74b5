/*
 * Combines filters with logical AND: Accepts stops at the first filter that rejects the item and
 * returns true when none rejects it, including when there are none.
 */
namespace ElroRia.RiftWorlds.GeneralUtilities.Filtering
{
	using System.Collections.Generic;


	public class CompositeFilter<TItemType> : 
		IFilter<TItemType>
	{
		private readonly List<IFilter<TItemType>> filters;


		public CompositeFilter()
		{
			filters = new List<IFilter<TItemType>>();
		}


		public void AddFilter(params IFilter<TItemType>[] filter)
		{
			filters.AddRange(filter);
		}

		public void RemoveFilter(IFilter<TItemType> filter)
		{
			// Removes only the first occurrence if the same filter was added more than once.
			filters.Remove(filter);
		}

		public bool Accepts(TItemType item)
		{
			for (int index = 0; index < filters.Count; index++)
			{
				if (!filters[index].Accepts(item))
				{
					return false;
				}
			}

			return true;
		}
	}
}
