/*
 * Applies the in-game store part of a delta update to the store model. Updates without store data
 * are ignored. Otherwise a log entry is written and the store proto is passed to
 * InGameStoreModel.Update.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Model;

namespace ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Commands.Delta
{
    /// <inheritdoc />
    internal class DeltaUpdateInGameStoreEntitiesCommand : Command<DeltaUpdateProto>
    {
        public override void Execute(DeltaUpdateProto proto)
        {
            // A delta may carry no store section; returning here skips both the log entry and the
            // model update.
            if (proto.IngameStore == null)
                return;
            
            Log.Info(LogCategory.Data, "Executing UpdateInGameStoreEntitiesCommand");
            
            Update(proto.IngameStore);
        }

        private void Update(IngameStoreProto proto)
        {
            ModelRegistry.Get<InGameStoreModel>().Update(proto);
        }
    }
}
