namespace ElroRia.RiftWorlds.Communication.Config
{
	using System.Collections.Generic;

	/// <summary>
	/// What a game consists of: the external providers to create, the config entries whose hooks
	/// set up each module, and the init entries run on start-up. A game fills the lists in its
	/// constructor.
	/// </summary>
	public abstract class GameConfig
	{
		public List<GameHelperProviderEntry> ExternalHelperProviderEntries { get; protected set; }

		public List<GameConfigEntry> ConfigEntries { get; protected set; }

		public List<GameInitEntry> InitEntries { get; protected set; }
	}
}
