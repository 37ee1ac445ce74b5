/*
 * Exposes an IDictionary through the read-only interface by wrapping the same instance, so later
 * changes to it show through.
 */
namespace ElroRia.RiftWorlds.GeneralUtilities.Collections.Extensions
{
	using System.Collections.Generic;
    using api;
	using impl;


	public static class DictionaryExtensions 
	{
		public static api.IReadOnlyDictionary<TKeyType, TValueType> ToReadOnly<TKeyType, TValueType>(this IDictionary<TKeyType, TValueType> dictionary)
		{
			return new IteratableDictionary<TKeyType, TValueType>(dictionary);
		}
	}
}
