namespace ElroRia.RiftWorlds.Communication.Config
{
	using System;
	using System.Collections.Generic;
	using System.Reflection;
	using ElroRia.RiftWorlds.GeneralUtilities;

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

		/// <summary>
		/// Nothing names the game's config: it is the concrete GameConfig marked [Preserve] in the
		/// loaded assemblies, looked up at start-up.
		/// </summary>
		public static GameConfig Create()
		{
			foreach (Type type in LoadedTypes())
			{
				if (!type.IsAbstract && typeof(GameConfig).IsAssignableFrom(type) && type.IsDefined(typeof(PreserveAttribute), false))
				{
					return (GameConfig)Activator.CreateInstance(type);
				}
			}
			throw new GameConfigException("Game config not found!");
		}

		internal static IEnumerable<Type> LoadedTypes()
		{
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type[] types;
				try
				{
					types = assembly.GetTypes();
				}
				catch (ReflectionTypeLoadException e)
				{
					types = e.Types;
				}

				foreach (Type type in types)
				{
					if (type != null)
					{
						yield return type;
					}
				}
			}
		}
	}
}
