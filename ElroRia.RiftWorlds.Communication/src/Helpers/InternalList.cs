namespace ElroRia.RiftWorlds.Communication.Helpers
{
	using System.Collections.Generic;
	using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;

	/// <summary>
	/// A list that can be handed out as a read-only list. Serializable, so value objects holding
	/// one can be cloned.
	/// </summary>
	[System.Serializable]
	public class InternalList<T> : List<T>, IReadyOnlyList<T>
	{
		public InternalList()
		{
		}

		public InternalList(int capacity) : base(capacity)
		{
		}

		public InternalList(IEnumerable<T> collection) : base(collection)
		{
		}

		public List<T> ToList()
		{
			return new List<T>(this);
		}
	}
}
