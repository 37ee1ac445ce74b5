/*
 * A list of key/value entries ordered by key, acting like a step function: GetValue maps a key to
 * the value of the nearest entry at or before it in sort order. Set keeps Entries ordered by
 * inserting in place, while SetData stores pairs as given. GetFirstValue supplies the fallback,
 * which is DefaultValue only when the table is empty. SortDirection reverses every comparison
 * through a multiplier of 1 or -1.
 */
namespace ElroRia.RiftWorlds.GeneralUtilities.Collections.impl
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using Extensions;
	using api;


	public class DomainLookUpTable<TKeyType, TValueType> : IReadOnlyDomainLookUpTable<TKeyType, TValueType>
		where TKeyType : IComparable<TKeyType>
	{
		public List<Entry>     Entries;
		public ListSortDirection SortDirection;
		public TValueType          DefaultValue;

		
		public int Count { get { return Entries.Count; } }

		
		public DomainLookUpTable() : this(ListSortDirection.Ascending, default(TValueType))
		{}

		public DomainLookUpTable(ListSortDirection sortDirection) : this(sortDirection, default(TValueType))
		{}

		public DomainLookUpTable(ListSortDirection sortDirection, TValueType defaultValue)
		{
			SortDirection = sortDirection;
			Entries = new List<Entry>();
			DefaultValue = defaultValue;
		}

		/// <summary>
		/// Pairs keys and values by position and stops at the shorter collection; pairs are stored
		/// in the given order without sorting, while Set and GetValue assume Entries is already in
		/// SortDirection order.
		/// </summary>
		public void SetData(ICollection<TKeyType> keys, ICollection<TValueType> values)
		{
			Clear();

			Entries.Capacity = keys.Count;

			var keyEnumerator = keys.GetEnumerator();
			var valueEnumerator = values.GetEnumerator();

			while (keyEnumerator.MoveNext() && valueEnumerator.MoveNext())
			{
				Entries.Add(new Entry(keyEnumerator.Current, valueEnumerator.Current));
			}
		}

		public void Set(TKeyType key, TValueType value)
		{
			if (key == null)
			{
				throw new Exception(string.Format("[DomainLookUpTable<{0}, {1}>] Null key not allowed!", typeof(TKeyType).Name, typeof(TValueType).Name));
			}

			// Linear scan: an equal key has its value overwritten, the first entry ordered after
			// the key gets the new entry inserted before it, and a key past all entries is
			// appended. E.g. ascending keys 1, 5, 9 with Set(7) inserts at index 2.
			var sortMultiplier = GetSortMultiplier();

			for (var index = 0; index < Entries.Count; index++)
			{
				var entry = Entries[index];
				var comparisionResult = entry.Key.CompareTo(key) * sortMultiplier;

				if (comparisionResult == 0)
				{
					entry.Value = value;
					return;
				}
				else if (comparisionResult > 0)
				{
					Entries.Insert(index, new Entry(key, value));
					return;
				}
			}
			Entries.Add(new Entry(key, value));
		}

		/// <summary>
		/// Returns the value of the last entry not ordered after key, and the first entry's value
		/// when key precedes all entries. E.g. ascending keys 1, 5, 9: GetValue(7) gives 5's value,
		/// GetValue(0) gives 1's, GetValue(20) gives 9's.
		/// </summary>
		public TValueType GetValue(TKeyType key)
		{
			var result = GetFirstValue();
			var sortMultiplier = GetSortMultiplier();

			for (var index = 0; index < Entries.Count; index++)
			{
				var entry = Entries[index];
				var compareResult = entry.Key.CompareTo(key) * sortMultiplier;

				if (compareResult > 0)
				{
					break;
				}

				result = entry.Value;

				if (compareResult == 0)
				{
					break;
				}
			}

			return result;
		}

		public TValueType GetFirstValue()
		{
			return Entries.Count > 0 ? Entries[0].Value : DefaultValue;
		}

		public void Clear()
		{
			Entries.Clear();
		}

		public IReadyOnlyList<TValueType> GetEntries()
		{
			var result = new TValueType[Entries.Count];

			for (var i = 0; i < Entries.Count; i++)
			{
				result[i] = Entries[i].Value;
			}

			return result.AsReadOnly();
		}


		/// <summary>
		/// Descending negates each CompareTo result, so the same greater-than and equal checks in
		/// Set and GetValue work on a list kept in reverse order.
		/// </summary>
		private int GetSortMultiplier()
		{
			return SortDirection == ListSortDirection.Descending ? -1 : 1;
		}


		[Serializable]
		public class Entry
		{
			public TKeyType		Key;
			public TValueType	Value;

			public Entry(TKeyType key, TValueType value)
			{
				Key = key;
				Value = value;
			}
		}
	}
}
