/*
 * A serializable playground setup holding hero placements, a level layout id, a location id and a
 * name. The constructor starts with an empty hero list and zero ids, and leaves Name null.
 */
using System;
using System.Collections.Generic;
using ElroRia.RiftWorlds.RiftWorldsClient.FileIO.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Playground.VOs
{
	[Serializable]
	public class PlaygroundConfigurationVO 
	{
		public List<PlaygroundHeroVO> Heroes { get; internal set; }

		public int LevelLayout { get; internal set; }
		public int Location { get; internal set; }

		public string Name { get; internal set; }

		public PlaygroundConfigurationVO ()
		{
			Heroes = new List<PlaygroundHeroVO> ();
			LevelLayout = 0;
			Location = 0;
		}
	}
}
