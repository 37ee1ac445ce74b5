/*
 * Signal carrying a cheat and its parameter string; ConsoleConfigEntry binds it to
 * CheatRequestCommand.
 */
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Basic;
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Console.Signals.Server
{
    public class CheatRequestSignal : Signal<CheatCommands, string>
    {
    }
}
