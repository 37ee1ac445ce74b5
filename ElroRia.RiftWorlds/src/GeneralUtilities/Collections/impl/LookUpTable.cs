/*
 * A two-level table addressed first by a column key and then by a row key, stored as a dictionary
 * of row dictionaries. Reads go through TryGetValue, which yields DefaultValue and logs a warning
 * naming the missing column or row key. GetValue and ContainsValue both call it, so a miss logs a
 * warning from either. SetValue creates a column's row dictionary on its first write.
 */
namespace ElroRia.RiftWorlds.GeneralUtilities.Collections.impl
{
	using System.Collections.Generic;
	using api;
	using ElroRia.RiftWorlds.GeneralUtilities.Logging;


	public class LookUpTable<TColumnKeyType, TRowKeyType, TValueType> :
        ILookUpTable<TColumnKeyType, TRowKeyType, TValueType>
    {
		private IDictionary<TColumnKeyType, Dictionary<TRowKeyType, TValueType>> lookUpData;


        public TValueType DefaultValue { get; set; }

	
		/// <summary>
		/// Stores the passed dictionary itself, so the caller and this table share the same data.
		/// </summary>
		public LookUpTable(IDictionary<TColumnKeyType, Dictionary<TRowKeyType, TValueType>> data)
		{
			lookUpData = data;
			DefaultValue = default(TValueType);
		}

		public LookUpTable() 
			: this(new Dictionary<TColumnKeyType, Dictionary<TRowKeyType, TValueType>>())
		{}


        public TValueType GetValue(TColumnKeyType columnKey, TRowKeyType rowKey)
        {
			var result = DefaultValue;

			TryGetValue(columnKey, rowKey, out result);

			return result;
        }

		/// <summary>
		/// value is set to DefaultValue up front and again after a row miss, because
		/// Dictionary.TryGetValue writes default(TValueType) to its out argument when the key is
		/// absent.
		/// </summary>
		public bool TryGetValue(TColumnKeyType columnKey, TRowKeyType rowKey, out TValueType value)
		{
			value = DefaultValue;

			Dictionary<TRowKeyType, TValueType> dictionary;

			if (lookUpData.TryGetValue(columnKey, out dictionary))
			{	
				
				if (dictionary.TryGetValue(rowKey, out value))
				{	
					return true;
				}
				else
				{
					value = DefaultValue;
					Logging.Log.Warning(LogCategory.GENERAL_UTILITIES, 1, string.Format("[LookUpTable ({0}, {1}) = {2}] Row key '{3}' not found! (Column key: {4})", typeof(TColumnKeyType), typeof(TRowKeyType), typeof(TValueType), rowKey, columnKey));
				}
			}
			else
			{
				Logging.Log.Warning(LogCategory.GENERAL_UTILITIES, 1, string.Format("[LookUpTable ({0}, {1}) = {2}] Column key '{3}' not found! (Row key: {4})", typeof(TColumnKeyType), typeof(TRowKeyType), typeof(TValueType), columnKey, rowKey));
			}

			return false;
		}

        public int GetColumnCount()
        {
			return lookUpData.Count;
        }

        /// <summary>
        /// An unknown column counts as zero rows and, unlike TryGetValue, logs nothing.
        /// </summary>
        public int GetRowCount(TColumnKeyType columnKey)
        {
			Dictionary<TRowKeyType, TValueType> dictionary;

			if (lookUpData.TryGetValue(columnKey, out dictionary))
			{
				return dictionary.Count;
			}
			else
			{
				return 0;
			}
        }

		public void SetValue(TColumnKeyType columnKey, TRowKeyType rowKey, TValueType value)
		{
			Dictionary<TRowKeyType, TValueType> dictionary;

			if (!lookUpData.TryGetValue(columnKey, out dictionary))
			{
				dictionary = new Dictionary<TRowKeyType, TValueType>();
				lookUpData.Add(columnKey, dictionary);
			}

			dictionary[rowKey] = value;
		}

        public bool ContainsValue(TColumnKeyType columnKey, TRowKeyType rowKey)
        {
			TValueType value;

			return TryGetValue(columnKey, rowKey, out value);
        }

        /// <summary>
        /// Copies the column keys into a new array in the dictionary's enumeration order.
        /// </summary>
        public TColumnKeyType[] GetColumnKeys()
        {
			TColumnKeyType[] keys = new TColumnKeyType[lookUpData.Count];

			int index = 0;
			foreach (var key in lookUpData.Keys)
			{
				keys[index] = key;
				index++;
			}

			return keys;
        }

        /// <summary>
        /// An unknown column yields an empty array rather than null.
        /// </summary>
        public TRowKeyType[] GetRowKeys(TColumnKeyType columnKey)
        {
			Dictionary<TRowKeyType, TValueType> dictionary;

			if (lookUpData.TryGetValue(columnKey, out dictionary))
			{
				TRowKeyType[] keys = new TRowKeyType[dictionary.Count];

				int index = 0;
				foreach (var key in dictionary.Keys)
				{
					keys[index] = key;
					index++;
				}

				return keys;
			}
			else
			{
				return new TRowKeyType[0];
			}
        }
    }
}
