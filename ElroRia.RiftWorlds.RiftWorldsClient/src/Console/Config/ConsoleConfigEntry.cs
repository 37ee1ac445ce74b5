/*
 * Wires the console cheat flow into the registries. A CheatRequestSignal carrying a cheat and
 * parameter string runs CheatRequestCommand. Server responses under SendCheat go to
 * CheatResponseCommand, which raises the two response signals bound here.
 */
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Basic;
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Console.Commands.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Console.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Console.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Model;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Console.Config
{
    internal class ConsoleConfigEntry : GameConfigEntry
    {
        public override void SetupSignalCommandBindings()
        {
            SignalRegistry<CheatCommands, string>.Bind(new CheatRequestSignal(), new CheatRequestCommand());

			// CheatResponseSignal is bound with no command of its own, so it only notifies
			// whatever listens to it.
			SignalRegistry.Bind(new CheatResponseSignal());
            SignalRegistry<SendCheatResponse>.Bind(new DungeonCheatResponseSignal(), new DungeonCheatResponseCommand());
        }

        public override void SetupServerCommandBindings()
        {
            var serverCommandModel = ModelRegistry.Get<ServerCommandModel>();

			serverCommandModel.MapServerResponseCommand(GameCommands.SendCheat, new CheatResponseCommand());
        }
    }
}
