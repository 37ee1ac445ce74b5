using System;
using System.Collections.Generic;

namespace Assets
{
    /// <summary>
    /// A dictionary the engine can save with an asset (the engine does not save Dictionary itself).
    /// </summary>
    [Serializable]
    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>
    {
        public SerializableDictionary() {}

        /// <summary>
        /// Copies the entries of the given dictionary.
        /// </summary>
        public SerializableDictionary(IDictionary<TKey, TValue> dictionary) : base(dictionary) {}
    }
}
