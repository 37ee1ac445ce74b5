/*
 * Snapshots the sequence into a new List and wraps that, so later changes to the source are not
 * seen.
 */
namespace ElroRia.RiftWorlds.GeneralUtilities.Collections.Extensions
{
	using System.Collections.Generic;
	using api;


	public static class IEnumerableExtensions
	{
		public static IReadyOnlyList<TItemType> ToReadOnly<TItemType>(this IEnumerable<TItemType> enumerable)
		{
			var list = new List<TItemType>(enumerable);

			return list.ToReadOnly();
		}
	}
}
