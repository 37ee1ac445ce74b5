/*
 * Extension methods on IList: cyclic neighbour lookup and an in-place random shuffle.
 */
using System.Collections.Generic;

namespace ElroRia.RiftWorlds.GeneralUtilities
{
	public static class ListHelper
	{
		public static T NextOf<T>(this IList<T> list, T item)
		{
			int i = list.IndexOf(item);
			// The last item wraps to the first; an item that is not found gives index 0.
			i = (i + 1 == list.Count) ? 0 : i + 1;
			return list[i];
		}

		public static T PrevOf<T>(this IList<T> list, T item)
		{
			int i = list.IndexOf(item);
			// The first item wraps to the last; an item that is not found gives index 0.
			i = (i - 1 < 0) ? (i == 0 ? list.Count - 1 : 0) : i - 1;
			return list[i];
		}

		public static void Shuffle<T>(this IList<T> list)
		{
			var n = list.Count;
			while (n > 1)
			{
				n--;
				var k = RandomHelper.RandomInt(n + 1);
				var value = list[k];
				list[k] = list[n];
				list[n] = value;
			}
		}
	}
}
