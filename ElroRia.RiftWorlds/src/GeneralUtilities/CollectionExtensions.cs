/*
 * Adds extension helpers for collections: a null-tolerant emptiness test and a simple text dump of
 * a dictionary's pairs.
 */
using System.Collections.Generic;
using System.Text;

namespace ElroRia.RiftWorlds.GeneralUtilities
{
    public static class CollectionExtensions
    {
        public static bool IsNullOrEmpty<T>(this ICollection<T> collection)
        {
            if (collection == null)
            {
                return true;
            }

            return collection.Count < 1;
        }

        /// <summary>
        /// Returns null for a null dictionary and "{}" for an empty one. Because each pair is
        /// padded on both sides, {a=1, b=2} renders as "{ a=1  b=2 }", with two spaces between
        /// pairs.
        /// </summary>
        public static string ToStringCustom<TKey, TValue>(this IDictionary<TKey, TValue> dict)
        {
            if (dict == null)
            {
                return null;
            }

            StringBuilder builder = new StringBuilder();
            builder.Append("{");
            foreach (KeyValuePair<TKey, TValue> keyValuePair in dict)
            {
                builder.Append(string.Format(" {0}={1} ", keyValuePair.Key, keyValuePair.Value));
            }
            builder.Append("}");
            return builder.ToString();
        }
    }
}
