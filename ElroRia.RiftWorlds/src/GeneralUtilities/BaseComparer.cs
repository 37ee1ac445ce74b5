/*
 * Abstract comparer whose Compare calls the subclass's SortCriteria, swapping both arguments first
 * when IsAscending is true, which flips the sign of the result.
 */
namespace ElroRia.RiftWorlds.GeneralUtilities
{
	using System.Collections.Generic;


	public abstract class BaseComparer<T> : IComparer<T>
	{
		public bool IsAscending;

		public abstract int SortCriteria(T x, T y);


		public int Compare(T x, T y)
		{
			if (IsAscending)
				Swap(ref x, ref y);

			return SortCriteria(x, y);
		}


		private void Swap(ref T x, ref T y)
		{
			var swapValue = x;
			x = y;
			y = swapValue;
		}
	}
}
