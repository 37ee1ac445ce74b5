/*
 * Holds the current store state and announces each change with InGameStoreModelUpdatedSignal,
 * which the store config binds to the command that rebuilds slot entities. Assigning InGameStore
 * replaces the whole state, while Update applies a server delta in place.
 */
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.VOs;
using ProtoBuf = Com.Elroria.Riftworlds.Protobuf.Data.Entities;

namespace ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Model
{
    internal class InGameStoreModel : BaseModel
    {
        private InGameStoreVO inGameStore;

        internal InGameStoreVO InGameStore
        {
            get { return inGameStore; }
            set
            {
                inGameStore = value;
                // Update model.
                // Notify model update.
                SignalRegistry.Get<InGameStoreModelUpdatedSignal>().Dispatch();
            }
        }

        internal void Update(ProtoBuf.IngameStoreProto storeProto)
        {
            // Deltas arriving before a full store was assigned are dropped, and no signal is sent.
            if (this.InGameStore != null)
            {
                this.InGameStore.UpdateWithProto(storeProto);

                // Notify model update.
                SignalRegistry.Get<InGameStoreModelUpdatedSignal>().Dispatch();
            }
        }
    }
}
