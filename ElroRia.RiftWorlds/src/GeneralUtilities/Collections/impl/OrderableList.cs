/*
 * A list of comparable items that wraps a List<T> and forwards each IList operation to it. Setting
 * SortDirection to a new value sorts the whole list by the items' own comparison, then reverses it
 * for descending. Add, Insert and the indexer do not keep that order afterwards.
 */
namespace ElroRia.RiftWorlds.GeneralUtilities.Collections.impl
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using api;


	public class OrderableList <TItemType> : IList<TItemType>, IReadyOnlyList<TItemType>
	where TItemType : IComparable<TItemType>
	{

		private List<TItemType> list;
		private ListSortDirection sortDirection;


		public ListSortDirection SortDirection
		{
			get { return sortDirection; }
			set
			{
				// Setting the current direction again returns early, so items added since the last
				// sort stay where they are.
				if (value == sortDirection)
				{
					return;
				}

				sortDirection = value;

				list.Sort();

				if (sortDirection == ListSortDirection.Descending)
				{
					list.Reverse();
				}
			}
		}


		public OrderableList(int capacity)
			:this(new List<TItemType>(capacity))
		{}

		/// <summary>
		/// Keeps the passed list itself, so the caller's changes show here too; sortDirection
		/// starts at the enum default, Ascending, without sorting.
		/// </summary>
		public OrderableList(List<TItemType> list)
		{
			this.list = list;
		}


		public bool IsReadOnly 
		{
			get { return false; }
		}

		public bool Contains(TItemType item)
		{
			return list.Contains(item);
		}

		public TItemType this[int index]
		{
			get { return list[index]; }
			set { list[index] = value; }
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return list.GetEnumerator();
		}

		public IEnumerator<TItemType> GetEnumerator()
		{
			return list.GetEnumerator();
		}

		public int Count 
		{
			get { return list.Count; }
		}

		public bool Remove(TItemType item)
		{
			return list.Remove(item);
		}

		public void CopyTo(TItemType[] array, int arrayIndex)
		{
			list.CopyTo(array, arrayIndex);
		}

		public void Clear()
		{
			list.Clear();
		}
			
		public void Add(TItemType item)
		{
			list.Add(item);
		}

		public void RemoveAt(int index)
		{
			list.RemoveAt(index);
		}

		public void Insert(int index, TItemType item)
		{
			list.Insert(index, item);
		}

		public int IndexOf(TItemType item)
		{
			return list.IndexOf(item);
		}
	}
}
