using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Network.External
{
	/// <summary>
	/// Supplies fixed server addresses; every getter returns the same static values.
	/// </summary>
	public class CoreServerEndpointProvider : ExternalService, IServerEndpointProvider
	{
		/// <summary>
		/// Each entry pairs the auth URL with its secret; only the first entry is ever returned.
		/// </summary>
		private static KeyValuePair<string, string>[] authServerAddress = new KeyValuePair<string, string>[1]
		{
			new KeyValuePair<string, string>("https://auth-test.example/", "YOUR_AUTH_SECRET")
		};

		/// <summary>
		/// Host name and port of the game server.
		/// </summary>
		private static KeyValuePair<string, int> GameAddress = new KeyValuePair<string, int>("game-node-test.example", 9339);

		private static string ContentAddresses = "http://content.example/riftworlds";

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
