/*
 * One saved placement: a hero id and the grid X and Y of its zone. The parameterless constructor
 * leaves all three at zero.
 */
using System;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs
{
	[Serializable]
	public class GridSavedZoneVO
	{
		public long HeroId;
        public int X;
        public int Y;

		public GridSavedZoneVO()
		{
		}

		public GridSavedZoneVO(long heroId, int x, int y)
		{
			HeroId = heroId;
            X = x;
            Y = y;
		}
	}
}
