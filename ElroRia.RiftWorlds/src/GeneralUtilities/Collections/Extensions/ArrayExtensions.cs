/*
 * Wraps arrays in ReadyOnlyListWrapper read-only views; the single-type overload wraps the array
 * itself.
 */
namespace ElroRia.RiftWorlds.GeneralUtilities.Collections.Extensions
{
	using api;
	using impl;


	public static class ArrayExtensions
	{
		public static IReadyOnlyList<TItemType> AsReadOnly<TItemType>(this TItemType[] list)
		{
			return new ReadyOnlyListWrapper<TItemType>(list);
		}

		public static IReadyOnlyList<TNewType> AsReadOnly<TItemType, TNewType>(this TItemType[] list)
			where TItemType : TNewType
		{
			// Each element is copied through the where constraint, so the view holds a new array
			// and later writes to the source array are not seen.
			var newArray = new TNewType[list.Length];

			for (int i = 0; i < list.Length; i++)
			{
				newArray[i] = list[i]; // -> should work due to TItemType : TNewType
			}
            
			return new ReadyOnlyListWrapper<TNewType>(newArray);
		}
	}
}
