/*
 * Server request signal carrying a chest type, an optional int, a bool and an int.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Signals.Server
{
    class CollectChestRequestSignal : Signal<ChestTypes, int?, bool, int>
    {
    }
}
