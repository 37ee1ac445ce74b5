/*
 * Describes a friend by id, name, account level, hero ids and leader; the constructor fills the
 * hero list with a random number of entries and picks the leader from it.
 */
using System;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.GeneralUtilities;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Social.VOs
{
	public class FriendVO
	{
		public int Id 						{ get; internal set; }
		public string Name 					{ get; internal set; }
		public int AccountLevel 			{ get; internal set; }
		public InternalList<long> HeroIds 	{ get; internal set; }
		public long LeaderId 				{ get; internal set; }

		public FriendVO()
		{
			this.HeroIds = new InternalList<long>();

			int heroCount = RandomHelper.RandomInt( 4, 20 );
			for( int i = 0; i < heroCount; i++ )
			{
				long id = 0;
				this.HeroIds.Add( id );
			}

			// Indexes the list filled above, so it needs at least one hero id to be present.
			this.LeaderId = HeroIds[ RandomHelper.RandomInt( HeroIds.Count ) ];
		}
	}
}
