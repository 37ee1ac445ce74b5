/*
 * A list that admits items through its CompositeFilter, where Add and Insert silently drop any
 * item the filter rejects. The filter is checked only on entry, so the indexer setter can store
 * any item. Items already held are not checked again when filters change.
 */
namespace ElroRia.RiftWorlds.GeneralUtilities.Filtering
{
	using System.Collections;
	using System.Collections.Generic;
	using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;


	public class FilteredList<TItemType> 
		: IReadyOnlyList<TItemType>, IList<TItemType>
	{
		private readonly IList<TItemType> list;


		public CompositeFilter<TItemType> Filter { get; private set; }


		public FilteredList()
		{
			Filter = new CompositeFilter<TItemType>();

			list = new List<TItemType>();
		}


		public int Count
		{
			get { return list.Count; }
		}

		public int IndexOf(TItemType item)
		{
			return list.IndexOf(item);
		}

		/// <summary>
		/// A rejected item is skipped without an exception, so the count stays the same and later
		/// indices are unchanged.
		/// </summary>
		public void Insert(int index, TItemType item)
		{
			if (Filter.Accepts(item))
			{
				list.Insert(index, item);
			}
		}

		public void RemoveAt(int index)
		{
			list.RemoveAt(index);
		}

		public TItemType this[int index]
		{
			get { return list[index]; }
			set { list[index] = value; }
		}

		public void Add(TItemType item)
		{
			if (Filter.Accepts(item))
			{
				list.Add(item);
			}
		}

		public void Clear()
		{
			list.Clear();
		}

		public bool Contains(TItemType item)
		{
			return list.Contains(item);
		}

		public void CopyTo(TItemType[] array, int arrayIndex)
		{
			list.CopyTo(array, arrayIndex);
		}

		public bool Remove(TItemType item)
		{
			return list.Remove(item);
		}

		public bool IsReadOnly
		{
			get { return false; }
		}

		public IEnumerator<TItemType> GetEnumerator()
		{
			return list.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
