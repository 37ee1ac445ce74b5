/*
 * Thrown by GameConfig.Create when no concrete GameConfig marked [Preserve] is loaded.
 */
namespace ElroRia.RiftWorlds.Communication.Config
{
	using System;

	public class GameConfigException : Exception
	{
		public GameConfigException(string message) : base(message)
		{
		}
	}
}
