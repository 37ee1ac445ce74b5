/*
 * Event model for GameEventTypes.PointEvent; all storage comes from EventModel.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Model
{
    public class PointEventModel : EventModel
    {
        public override GameEventTypes Type => GameEventTypes.PointEvent;
    }
}
