namespace ElroRia.RiftWorlds.GeneralUtilities.Helpers
{
	/// <summary>
	/// Node of a linked list.
	/// Needs to be implemented in the node class.
	/// </summary>
	public interface ILinkedListNode<out T>
	{
		/// <summary>
		/// Covariant, so a node of a derived type can be read as its base.
		/// </summary>
		T Previous { get; }
		T Next { get; }
	}
}
