namespace ElroRia.RiftWorlds.GeneralUtilities.Collections.api
{
	// Interface used to encapsulate a List<T> for reading purposes.
	public interface IReadyOnlyList<out TItemType>
	{
		int Count { get; }
		/// <summary>
		/// There is no enumerator, so iterate by index from 0 to Count - 1.
		/// </summary>
		TItemType this[int index] { get; }
	}
}
