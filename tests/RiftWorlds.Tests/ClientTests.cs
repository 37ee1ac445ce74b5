/*
 * Checks the client's start-up, log-in and request path against the server the shared collection
 * starts. Each test reads the commands the relay recorded, the registries the client fills, or the
 * signals it dispatches after frames are run. All tests share one running client and server, so a
 * server setting a test changes is put back in a finally block.
 */
using System.Linq;
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Entities;
using Core.Net;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Popup.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Popup.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.VersionCheck.Signals;
using Xunit;

namespace RiftWorlds.Tests
{
	/// <summary>
	/// Joins the collection whose fixture starts the server and client once for every test in it,
	/// so each test sees the state that earlier tests left.
	/// </summary>
	[Collection("client")]
	public class ClientTests
	{
		private readonly ClientFixture client;

		public ClientTests(ClientFixture client)
		{
			this.client = client;
		}

		[Fact]
		public void StartUpConnectsAndChecksTheVersionFirst()
		{
			// Sent keeps every command the relay forwarded since start-up, in order, so its first
			// entry is the first command the client sent.
			Assert.Equal((int)GameCommands.VersionCheck, client.Sent.First().CommandID);
		}

		[Fact]
		public void LogInAndLoadEndsWithThePlayersNameHeroesAndTeam()
		{
			var player = ServiceRegistry.Get<PlayerService>().GetCurrentPlayer();

			Assert.Equal(ModelRegistry.Get<AccountModel>().AccountVO.Name, player.Name);
			Assert.Equal(5, ServiceRegistry.Get<HeroService>().GetPlayerHeroes(player.Id).Count);
			Assert.Equal(new long[] { 1, 2, 3 }, ServiceRegistry.Get<TeamService>().GetCurrentPlayerTeam(1).HeroIds);
		}

		[Fact]
		public void RequestCommandReachesTheServerAndItsReplyRunsTheMappedCommand()
		{
			bool answered = false;
			SignalRegistry.Get<HeroDataReceivedSignal>().AddListener(() => answered = true);
			// Only commands sent after this count are searched, since Sent still holds everything
			// from earlier tests.
			int before = client.Sent.Count;

			SignalRegistry.Get<GetCurrentPlayerHeroCollectionSignal>().Dispatch();
			ClientFixture.RunUntil(() => answered);

			// Single fails if the request went out more than once or not at all after the
			// dispatch.
			BinaryServerCommand sent = client.Sent.Skip(before).Single(command => command.CommandID == (int)GameCommands.GetHeroData);
			Assert.Equal(new long[] { 1, 2, 3, 4, 5 }, GetHeroDataRequest.Deserialize(sent.Payload).HeroIds);
		}

		[Fact]
		public void VersionTheServerRefusesAsTooOldEndsAtTheStorePage()
		{
			PopupDataVO popup = null;
			bool storeOpened = false;
			SignalRegistry<PopupDataVO>.Get<ShowPopupSignal>().AddListener(shown => popup = shown);
			SignalRegistry.Get<VersionCheckErrorSignal>().AddListener(() => storeOpened = true);
			// Raising this entry of the server's minimum version makes the client's check fail;
			// finally resets it because the server is shared.
			client.Server.MinClientVersion[1] = 3;
			try
			{
				SignalRegistry.Get<CheckVersionSignal>().Dispatch();
				ClientFixture.RunUntil(() => popup != null);
			}
			finally
			{
				client.Server.MinClientVersion[1] = 0;
			}

			// Invoking the popup's action does what its button would, and that must raise the
			// version check error signal.
			popup.Action();
			Assert.True(storeOpened);
		}
	}
}
