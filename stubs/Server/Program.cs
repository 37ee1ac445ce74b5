// Stand-in for the game, sign-in and content servers (not the real ones): one console program on
// loopback for local runs of the client. Settings come from the command line
// (--game-host, --game-port, --auth, --content, --seed, --min-version) or from the environment
// (RIFTWORLDS_GAME_HOST, RIFTWORLDS_GAME_PORT, RIFTWORLDS_AUTH_ADDRESS, RIFTWORLDS_CONTENT_ADDRESS, the
// names the client reads, plus RIFTWORLDS_SEED and RIFTWORLDS_MIN_CLIENT_VERSION).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;

namespace RiftWorlds.Server
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			if (Start(args) == null)
			{
				return 1;
			}
			Thread.Sleep(Timeout.Infinite);
			return 0;
		}

		/// <summary>
		/// Starts the servers on background threads; null when an address is not on loopback.
		/// </summary>
		public static State Start(string[] args)
		{
			Dictionary<string, string> options = new Dictionary<string, string>();
			for (int i = 0; i + 1 < args.Length; i += 2)
			{
				options[args[i]] = args[i + 1];
			}

			string gameHost = Setting(options, "--game-host", "RIFTWORLDS_GAME_HOST", "127.0.0.1");
			int gamePort = int.Parse(Setting(options, "--game-port", "RIFTWORLDS_GAME_PORT", "9339"));
			string authAddress = Setting(options, "--auth", "RIFTWORLDS_AUTH_ADDRESS", "http://127.0.0.1:8080").TrimEnd('/');
			string contentAddress = Setting(options, "--content", "RIFTWORLDS_CONTENT_ADDRESS", "http://127.0.0.1:8080").TrimEnd('/');
			string seedPath = Setting(options, "--seed", "RIFTWORLDS_SEED", Path.Combine(AppContext.BaseDirectory, "seed.json"));
			string minVersion = Setting(options, "--min-version", "RIFTWORLDS_MIN_CLIENT_VERSION", null);

			IPAddress gameAddress = IPAddress.Parse(gameHost);
			if (!IPAddress.IsLoopback(gameAddress) || !IsLoopback(authAddress) || !IsLoopback(contentAddress))
			{
				Console.Error.WriteLine("The stand-in servers listen on loopback addresses only.");
				return null;
			}

			State state = new State(seedPath, minVersion);
			AuthServer authServer = new AuthServer(state);
			ContentServer contentServer = new ContentServer(state);

			HttpListener http = new HttpListener();
			http.Prefixes.Add(authAddress + "/");
			if (contentAddress != authAddress)
			{
				http.Prefixes.Add(contentAddress + "/");
			}
			http.Start();

			Thread httpThread = new Thread(() => ServeHttp(http, authServer, contentServer));
			httpThread.IsBackground = true;
			httpThread.Start();

			GameServer gameServer = new GameServer(state, gameAddress, gamePort);

			Console.WriteLine("Stand-in servers (seed " + seedPath + ", minimum client version " + string.Join(".", state.MinClientVersion) + ").");
			Console.WriteLine("Start the client with:");
			Console.WriteLine("  RIFTWORLDS_GAME_HOST=" + gameHost);
			Console.WriteLine("  RIFTWORLDS_GAME_PORT=" + gamePort);
			Console.WriteLine("  RIFTWORLDS_AUTH_ADDRESS=" + authAddress);
			Console.WriteLine("  RIFTWORLDS_CONTENT_ADDRESS=" + contentAddress);

			Thread gameThread = new Thread(gameServer.Run);
			gameThread.IsBackground = true;
			gameThread.Start();
			return state;
		}

		private static string Setting(Dictionary<string, string> options, string option, string variable, string defaultValue)
		{
			string value;
			if (options.TryGetValue(option, out value))
			{
				return value;
			}
			return Environment.GetEnvironmentVariable(variable) ?? defaultValue;
		}

		private static bool IsLoopback(string address)
		{
			return new Uri(address).IsLoopback;
		}

		/// <summary>
		/// One request at a time: content paths go to the content server, the rest to the auth
		/// server.
		/// </summary>
		private static void ServeHttp(HttpListener http, AuthServer authServer, ContentServer contentServer)
		{
			while (http.IsListening)
			{
				HttpListenerContext context = http.GetContext();
				try
				{
					if (context.Request.Url.AbsolutePath.Contains("/content/"))
					{
						contentServer.Handle(context);
					}
					else
					{
						authServer.Handle(context);
					}
				}
				catch (Exception e)
				{
					Console.WriteLine("http: " + context.Request.Url.AbsolutePath + " failed: " + e.Message);
					context.Response.Abort();
				}
			}
		}
	}
}
