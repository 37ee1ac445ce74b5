using System;
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Network.External
{
	/// <summary>
	/// Supplies the server addresses; every getter returns the same static values.
	/// </summary>
	public class CoreServerEndpointProvider : ExternalService, IServerEndpointProvider
	{
		/// <summary>
		/// An environment variable of the given name replaces an address below, e.g. to point the
		/// client at servers on this machine.
		/// </summary>
		private static string Setting(string name, string defaultValue)
		{
			return Environment.GetEnvironmentVariable(name) ?? defaultValue;
		}

		/// <summary>
		/// Each entry pairs the auth URL with its secret; only the first entry is ever returned.
		/// </summary>
		private static KeyValuePair<string, string>[] authServerAddress = new KeyValuePair<string, string>[1]
		{
			new KeyValuePair<string, string>(Setting("RIFTWORLDS_AUTH_ADDRESS", "https://auth-test.example/"), "YOUR_AUTH_SECRET")
		};

		/// <summary>
		/// Host name and port of the game server.
		/// </summary>
		private static KeyValuePair<string, int> GameAddress = new KeyValuePair<string, int>(Setting("RIFTWORLDS_GAME_HOST", "game-node-test.example"), int.Parse(Setting("RIFTWORLDS_GAME_PORT", "9339")));

		private static string ContentAddresses = Setting("RIFTWORLDS_CONTENT_ADDRESS", "http://content.example/riftworlds");

		public KeyValuePair<string, int> GetGameAddress()
		{
			return GameAddress;
		}

		public string GetContentAddress()
		{
			return ContentAddresses;
		}

		public string GetContentPlatformPath()
		{
			// Always Windows64, whatever platform the client runs on.
			return "Windows64";
		}

		public KeyValuePair<string, string> GetAuthAddress()
		{
			return authServerAddress[0];
		}
	}
}
