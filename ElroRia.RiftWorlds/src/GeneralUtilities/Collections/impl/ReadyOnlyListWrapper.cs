/*
 * Read-only view over an IList exposing only Count and the indexer getter; it holds the list
 * itself, so changes made elsewhere show through.
 */
namespace ElroRia.RiftWorlds.GeneralUtilities.Collections.impl
{
	using System;
	using System.Collections.Generic;
	using api;



	public class ReadyOnlyListWrapper<TItemType> : IReadyOnlyList<TItemType>
	{
		private readonly IList<TItemType> list;

		public ReadyOnlyListWrapper(IList<TItemType> list)
		{
			if (list == null)
			{
				throw new ArgumentNullException("list", "[ReadyOnlyListWrapper] The list can not be null!");
			}
			
			this.list = list;
		}


		public int Count 
		{ 
			get { return list.Count; } 
		}

		public TItemType this[int index]
		{
			get { return list[index]; }
		}
	}
}
