/*
 * Holds the playground state that other code reaches through ModelRegistry: star and level values,
 * whether the player is in the playground, and the configuration PlaygroundService edits, saves
 * and loads.
 */
using ElroRia.RiftWorlds.Communication.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Playground.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;
using ElroRia.RiftWorlds.Communication.Manage;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Playground.Model
{
	public class PlaygroundModel : BaseModel
	{
		public int CurrentStars {	get; internal set;	}
		public int CurrentLevel {	get; internal set;	}

		public bool IsInPlayground {get; internal set; }

		public PlaygroundConfigurationVO CurrentConfiguration {	get; internal set;	}

		public PlaygroundModel()
		{
			// A new model starts outside the playground with an empty configuration, so
			// CurrentConfiguration is never null before a load.
			IsInPlayground = false;

			CurrentConfiguration = new PlaygroundConfigurationVO();
		}
	}
}
