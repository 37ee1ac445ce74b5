/*
 * Wires the version check into the signal, server-response and network-error systems. Connection
 * state updates run VersionCheckOnConnectionStateUpdatedCommand. CheckVersionSignal runs
 * CheckVersionCommand. Server replies for GameCommands.VersionCheck go to
 * VersionCheckResponseCommand. The VersionTooOld error code raises VersionCheckErrorSignal, which
 * runs VersionCheckErrorCommand. The error mapping fetches that signal from the registry, so it
 * relies on the signal bindings having been set up first.
 */
using Com.Elroria.Riftworlds.Protobuf;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.VersionCheck.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.VersionCheck.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.VersionCheck.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.VersionCheck.Config
{
    internal class VersionCheckConfigEntry : GameConfigEntry
    {
        public override void SetupSignalCommandBindings()
        {
            // The connection-state signal is fetched rather than created, so this command attaches
            // to the instance other code already raises.
            var networkConnectionUpdate =
                SignalRegistry<NetworkConnectionStates>.Get<NetworkConnectionStateUpdatedSignal>();
            SignalRegistry<NetworkConnectionStates>.Bind(networkConnectionUpdate,
                new VersionCheckOnConnectionStateUpdatedCommand());
            SignalRegistry.Bind(new CheckVersionSignal(), new CheckVersionCommand());
            // This signal has no command, so only its listeners react to a passed check.
            SignalRegistry.Bind(new VersionCheckPassedSignal());
            SignalRegistry.Bind(new VersionCheckErrorSignal(), new VersionCheckErrorCommand());
        }

        public override void SetupServerCommandBindings()
        {
            // The response command is keyed by the VersionCheck game command, which routes that
            // server reply here.
            var serverCallbacks = ModelRegistry.Get<ServerCommandModel>();
            serverCallbacks.MapServerResponseCommand(GameCommands.VersionCheck,
                new VersionCheckResponseCommand());
        }

        public override void SetupNetworkErrorBindings()
        {
            var errorPostActionModel = ModelRegistry.Get<ErrorPostActionModel>();
            // The mapping reuses the registered error signal, so a VersionTooOld error and a
            // direct raise both run VersionCheckErrorCommand.
            errorPostActionModel.AddMapping(ErrorCodes.VersionTooOld,
                SignalRegistry.Get<VersionCheckErrorSignal>());
        }
    }
}
