using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Com.Elroria.Riftworlds.Protobuf;
using Core.Net;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.General;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Enum;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Console.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Signals;
using RiftWorlds.Server;
using UnityEngine;
using Xunit;

// The client's registries are static: the tests that run the program share one start of it.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RiftWorlds.Tests
{
	[CollectionDefinition("client")]
	public class ClientCollection : ICollectionFixture<ClientFixture> { }

	/// <summary>
	/// Starts the stand-in servers and, on the engine stand-in's player loop, the client's start-up
	/// behaviour, which connects through a loopback relay that records what the client sends; then
	/// runs frames until the client reaches the home screen.
	/// </summary>
	public class ClientFixture
	{
		public readonly State Server;
		public readonly ConcurrentQueue<BinaryServerCommand> Sent = new ConcurrentQueue<BinaryServerCommand>();

		private volatile bool serverGone;
		private readonly List<SocketConnection> relayed = new List<SocketConnection>();

		public ClientFixture()
		{
			int gamePort = FreePort(), relayPort = FreePort();
			string http = "http://127.0.0.1:" + FreePort();
			Server = Program.Start(new[] { "--game-port", gamePort.ToString(), "--auth", http, "--content", http });
			StartRelay(relayPort, gamePort);

			Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), "riftworlds-tests-" + Guid.NewGuid()));
			Environment.SetEnvironmentVariable("RIFTWORLDS_GAME_HOST", "127.0.0.1");
			Environment.SetEnvironmentVariable("RIFTWORLDS_GAME_PORT", relayPort.ToString());
			Environment.SetEnvironmentVariable("RIFTWORLDS_AUTH_ADDRESS", http);
			Environment.SetEnvironmentVariable("RIFTWORLDS_CONTENT_ADDRESS", http);

			Core.Modularity.RegisterService<Core.Payment.IPaymentService>(new Core.Payment.PaymentService());
			System.Reflection.Assembly.Load("FacebookStandIn");
			new GameObject("Game").AddComponent<GameStartup>();
			RunUntil(() => ModelRegistry.Get<ApplicationStateModel>().ApplicationState == ApplicationStates.Meta);
		}

		/// <summary>Runs frames of about 30 a second until the condition holds; fails after 30 seconds.</summary>
		public static void RunUntil(Func<bool> done)
		{
			DateTime end = DateTime.UtcNow.AddSeconds(30);
			while (!done())
			{
				Assert.True(DateTime.UtcNow < end, "timed out");
				EngineLoop.Frame(1f / 30f);
				Thread.Sleep(5);
			}
		}

		/// <summary>The logged-in player as the stand-in server keeps it.</summary>
		public PlayerData ServerPlayer
		{
			get { return Server.FindByEmail(ModelRegistry.Get<AccountModel>().AccountVO.Email).Data; }
		}

		/// <summary>
		/// Sends the cheat as the console does and runs frames until it is answered; the error the
		/// server refused it with, if any.
		/// </summary>
		public static string Cheat(CheatCommands cheat, string parameters)
		{
			bool answered = false;
			string error = null;
			Action answer = () => answered = true;
			Action<int, NetworkErrorContext> failed = (request, context) => { if (request == (int)GameCommands.SendCheat) error = context.Message; };
			SignalRegistry.Get<CheatResponseSignal>().AddListener(answer);
			SignalRegistry<int, NetworkErrorContext>.Get<NetworkRequestFailedSignal>().AddListener(failed);
			try
			{
				SignalRegistry<CheatCommands, string>.Get<CheatRequestSignal>().Dispatch(cheat, parameters);
				RunUntil(() => answered || error != null);
				return error;
			}
			finally
			{
				SignalRegistry.Get<CheatResponseSignal>().RemoveListener(answer);
				SignalRegistry<int, NetworkErrorContext>.Get<NetworkRequestFailedSignal>().RemoveListener(failed);
			}
		}

		/// <summary>Asks for the player data again and runs frames until it is received.</summary>
		public static void ReloadPlayer()
		{
			bool received = false;
			Action done = () => received = true;
			SignalRegistry.Get<PlayerDataReceivedSignal>().AddListener(done);
			SignalRegistry.Get<PlayerDataRequestSignal>().Dispatch();
			RunUntil(() => received);
			SignalRegistry.Get<PlayerDataReceivedSignal>().RemoveListener(done);
		}

		/// <summary>
		/// Sets the server's player data, then loads the player as the client does.
		/// </summary>
		public void ReloadPlayer(Action<PlayerData> change)
		{
			lock (Server)
			{
				change(ServerPlayer);
			}
			ReloadPlayer();
		}

		/// <summary>
		/// Takes the heroes beyond the seed's from the server and the client, by the cheat, for
		/// the tests that count the heroes.
		/// </summary>
		public void RemoveHeroesBeyondSeed()
		{
			long seedHeroes = Server.Seed.Player.Heroes.Max(hero => hero.HeroId);
			List<long> added;
			lock (Server)
			{
				added = ServerPlayer.Player.HeroIds.Where(id => id > seedHeroes).ToList();
			}
			if (added.Count > 0)
			{
				Cheat(CheatCommands.RemoveHeroes, string.Join(" ", added));
			}
		}

		/// <summary>
		/// Takes the game server away: the open connections are cut and new ones hung up at once,
		/// until it is brought back.
		/// </summary>
		public void SetServerGone(bool gone)
		{
			serverGone = gone;
			lock (relayed)
			{
				if (gone)
				{
					relayed.ForEach(connection => connection.Disconnect());
					relayed.Clear();
				}
			}
		}

		private static int FreePort()
		{
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		private void StartRelay(int relayPort, int serverPort)
		{
			var listener = new TcpListener(IPAddress.Loopback, relayPort);
			listener.Start();
			new Thread(() =>
			{
				while (true)
				{
					var client = new SocketConnection(listener.AcceptSocket());
					if (serverGone)
					{
						client.Disconnect();
						continue;
					}
					var server = new SocketConnection();
					lock (relayed)
					{
						relayed.Add(client);
						relayed.Add(server);
					}
					server.MessageReceivedEvent += client.Send;
					client.MessageReceivedEvent += command => { Sent.Enqueue(command); server.Send(command); };
					server.ConnectedEvent += client.Start;
					server.Connect("127.0.0.1", serverPort);
				}
			}) { IsBackground = true }.Start();
		}
	}
}
