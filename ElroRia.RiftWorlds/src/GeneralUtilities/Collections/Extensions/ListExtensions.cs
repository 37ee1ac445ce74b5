/*
 * Adds a bounds check for non-generic lists and a read-only view that wraps a generic list itself
 * rather than copying it.
 */
namespace ElroRia.RiftWorlds.GeneralUtilities.Collections.Extensions
{
	using System.Collections;
	using System.Collections.Generic;
	using api;
	using impl;


	public static class ListExtensions
	{
		public static bool IsValidIndex(this IList list, int index)
		{
			return index >= 0 && index < list.Count;
		}


		public static IReadyOnlyList<TItemType> ToReadOnly<TItemType>(this IList<TItemType> list)
		{
			return new ReadyOnlyListWrapper<TItemType>(list);
		}
	}
}
