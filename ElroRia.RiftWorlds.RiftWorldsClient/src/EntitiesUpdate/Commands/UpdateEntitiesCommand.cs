/*
 * Fans one server delta update out to per-type handlers. For each value of DeltaUpdateTypes, it
 * asks EntitiesUpdateModel whether a signal is mapped for that type and, if so, dispatches the
 * whole delta to it. Types without a mapping are logged as warnings and skipped, so mappings must
 * be registered through EntitiesUpdateModel.MapEntityUpdateCommand before deltas arrive.
 */
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using System;
using ElroRia.RiftWorlds.RiftWorldsClient.EntitiesUpdate.Model;
using LogCategory = ElroRia.RiftWorlds.GeneralUtilities.Logging.LogCategory;

namespace ElroRia.RiftWorlds.RiftWorldsClient.EntitiesUpdate.Commands
{
    internal class UpdateEntitiesCommand : Command<DeltaUpdateProto>
    {
        #region PRIVATE READONLY FIELDS

        /// <summary>
        /// Built once per command instance, so the enum is not read again for every delta. The
        /// types are visited in the order Enum.GetValues returns, which is sorted by underlying
        /// value.
        /// </summary>
        private readonly DeltaUpdateTypes[] deltaUpdateTypes = (DeltaUpdateTypes[])Enum.GetValues(typeof(DeltaUpdateTypes));

        #endregion

        public override void Execute(DeltaUpdateProto delta)
        {
            if (delta == null)
            {
                Log.Warning(LogCategory.QA, (int)GameLog.ETransferData, "Attempting to update entities with empty delta!");
                return;
            }

            for (var i = 0; i < deltaUpdateTypes.Length; i++)
            {
                UpdateEntity(deltaUpdateTypes[i], delta);
            }
        }

        #region PRIVATE METHODS

        private void UpdateEntity(DeltaUpdateTypes entityType, DeltaUpdateProto data)
        {
            EntitiesUpdateModel model = ModelRegistry.Get<EntitiesUpdateModel>();

            if (model.HasSignal(entityType))
            {
                model.GetSignal(entityType).Dispatch(data);
            }
            else
            {
                Log.Warning(LogCategory.QA, (int)GameLog.ETransferData, "Entity type is not supported! Unable to update! Type: " + entityType);
            }
        }
        #endregion
    }
}
