using Com.Elroria.Riftworlds.Protobuf.Basic;
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Console.Signals
{
    /// <summary>
    /// Carries the server's response to a cheat command.
    /// </summary>
    public class DungeonCheatResponseSignal : Signal<SendCheatResponse>
    {
    }
}
