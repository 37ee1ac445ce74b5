using System.Collections.Generic;

namespace ElroRia.RiftWorlds.GeneralUtilities.Collections.api
{
	/// <summary>
	/// Shares its name with the System.Collections.Generic interface, so files importing both
	/// namespaces must qualify it. A standard Dictionary does not implement this one.
	/// </summary>
	public interface IReadOnlyDictionary<TKeyType, TValueType> : IEnumerable<KeyValuePair<TKeyType, TValueType>>
	{
		TValueType this[TKeyType key] { get; }

		int Count { get; }

		/// <summary>
		/// Returns the value associated with the given key.
		/// If no value could be found, the default value will be returned.
		/// </summary>
		TValueType GetValue(TKeyType key, TValueType defaultValue);

		/// <summary>
		/// Searches for the given key and provides the associated value in the output parameter when successful.
		/// </summary>
		/// <returns><c>true</c> if the value associated with the key was found and false otherwise.</returns>
		bool TryGetValue(TKeyType key, out TValueType value);

		/// <summary>
		/// Determines whether the <see cref="T:System.Collections.IDictionary"/> contains an element with the
		/// specified key.
		/// </summary>
		/// <returns><c>true</c> if the <see cref="T:System.Collections.IDictionary"/> contains an element with the
		/// key; otherwise, <c>false</c>.</returns>
		/// <param name="key">The key to locate in the <see cref="T:System.Collections.IDictionary"/>.</param>
		bool ContainsKey(TKeyType key);

		IEnumerator<KeyValuePair<TKeyType, TValueType>> GetCachedEnumerator();

	}
}
