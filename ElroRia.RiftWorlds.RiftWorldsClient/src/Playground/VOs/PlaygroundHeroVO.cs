/*
 * A serializable record of one placed hero: its grid cell, configuration id, stars, level, in-game
 * id and team. PlaygroundService.AddHeroes fills it and matches entries on HeroInGameId.
 */
using System;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Playground.VOs
{
	[Serializable]
	public class PlaygroundHeroVO
	{
		public int GridX {	get; internal set;	}
		public int GridY { get; internal set; }

		public int HeroId { get; internal set; }

		public int Stars { get; internal set; }
		public int Level { get; internal set; }
		public int HeroInGameId { get; internal set; }

		public Teams Team { get; internal set; }
	}
}
