/*
 * Wraps an IDictionary and forwards each call to it, adding GetValue with a fallback and
 * GetCachedEnumerator, which hands out one reused enumerator. Each change made through this
 * wrapper (indexer set, Add, a successful Remove, Clear on a non-empty dictionary) calls SetDirty,
 * which drops the cached enumerator so the next request builds a fresh one. Changes made directly
 * to the wrapped dictionary do not drop it.
 */
namespace ElroRia.RiftWorlds.GeneralUtilities.Collections.impl
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using api;


	public class IteratableDictionary<TKeyType, TValueType> : // using Dictionary because we need index-accessor
		api.IReadOnlyDictionary<TKeyType,TValueType>,
		IDictionary<TKeyType,TValueType>
	{
		private readonly IDictionary<TKeyType, TValueType> dictionary;

		/// <summary>
		/// Held by GetCachedEnumerator and cleared by SetDirty; null means the next request must
		/// create a new enumerator.
		/// </summary>
		private IEnumerator<KeyValuePair<TKeyType, TValueType>> enumerator;

		public TValueType this[TKeyType key] { get { return dictionary[key]; } set { SetDirty(); dictionary[key] = value; } }
		public int Count { get { return dictionary.Count; } }
		public ICollection<TKeyType> Keys { get { return dictionary.Keys; } }
		public ICollection<TValueType> Values { get { return dictionary.Values; } }

		public IteratableDictionary(IEqualityComparer<TKeyType> comparer)
		: this(new Dictionary<TKeyType, TValueType>(comparer))
		{
		}

		public IteratableDictionary() 
		: this(new Dictionary<TKeyType, TValueType>())
		{
		}

		public IteratableDictionary(IDictionary<TKeyType, TValueType> dictionary)
		{
			if (dictionary == null)
			{
				throw new ArgumentNullException("dictionary", "[ReadOnlyDictionaryWrapper] The dictionary can not be null!");
			}

			this.dictionary = dictionary;
		}

		public bool Contains(KeyValuePair<TKeyType, TValueType> item)
		{	
			return dictionary.Contains(item);
		}

		public bool ContainsKey(TKeyType key)
		{
			return dictionary.ContainsKey(key);
		}

		public bool TryGetValue(TKeyType key, out TValueType value)
		{
			return dictionary.TryGetValue(key, out value);
		}

		/// <summary>
		/// Returns defaultValue when TryGetValue finds no entry for key.
		/// </summary>
		public TValueType GetValue(TKeyType key, TValueType defaultValue)
		{
			TValueType result;

			if (!TryGetValue(key, out result))
			{
				result = defaultValue;
			}

			return result;
		}

		public IEnumerator<KeyValuePair<TKeyType, TValueType>> GetEnumerator()
		{
			return dictionary.GetEnumerator();
		}

		/// <summary>
		/// Returns the same enumerator object on each call, reset before reuse, so one enumeration
		/// must be finished before the next starts; the first call after a change creates a new
		/// one.
		/// </summary>
		public IEnumerator<KeyValuePair<TKeyType, TValueType>> GetCachedEnumerator()
		{
			if (enumerator == null)
			{
				enumerator = dictionary.GetEnumerator();
			}
			else
			{
				enumerator.Reset();
			}

			return enumerator;
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public void Add(TKeyType key, TValueType value)
		{
			SetDirty();
			dictionary.Add(key, value);
		}

		public void Add(KeyValuePair<TKeyType, TValueType> item)
		{
			SetDirty();
			dictionary.Add(item);
		}

		/// <summary>
		/// Only a removal that actually happened drops the cached enumerator.
		/// </summary>
		public bool Remove(TKeyType key)
		{
			if (dictionary.Remove(key))
			{
				SetDirty();
				return true;
			}

			return false;
		}

		public bool Remove(KeyValuePair<TKeyType, TValueType> item)
		{
			if (dictionary.Remove(item))
			{
				SetDirty();
				return true;
			}

			return false;
		}
	

		/// <summary>
		/// When the dictionary is already empty nothing changes, so the cached enumerator is kept.
		/// </summary>
		public void Clear()
		{
			if (dictionary.Count > 0)
			{
				SetDirty();
				dictionary.Clear();
			}
		}

		public void CopyTo(KeyValuePair<TKeyType, TValueType>[] array, int arrayIndex)
		{
			dictionary.CopyTo(array, arrayIndex);
		}

		public bool IsReadOnly { get { return dictionary.IsReadOnly; } }


		private void SetDirty()
		{
			enumerator = null;
		}
	}
}
