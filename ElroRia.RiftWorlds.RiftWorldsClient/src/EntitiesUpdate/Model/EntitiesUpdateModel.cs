/*
 * Keeps one UpdateEntitiesSignal per DeltaUpdateTypes value, created on the first mapping with the
 * given command's Execute as its listener. UpdateEntitiesCommand checks HasSignal and then
 * dispatches the delta through GetSignal.
 */
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.EntitiesUpdate.Signals;
using System.Collections.Generic;

namespace ElroRia.RiftWorlds.RiftWorldsClient.EntitiesUpdate.Model
{
    public class EntitiesUpdateModel : BaseModel
    {
        #region PRIVATE FIELDS

        private readonly Dictionary<DeltaUpdateTypes, UpdateEntitiesSignal> deltaUpdateMappings = new Dictionary<DeltaUpdateTypes, UpdateEntitiesSignal>();

        #endregion


        #region PUBLIC METHODS

        /// <summary>
        /// The first mapping per key wins: a later call for a key that is already mapped is
        /// ignored, so the second command never becomes a listener.
        /// </summary>
        public void MapEntityUpdateCommand(DeltaUpdateTypes key, Command<DeltaUpdateProto> command)
        {
            if (!HasSignal(key))
            {
                var signal = new UpdateEntitiesSignal();
                signal.AddListener(command.Execute);
                RegisterSignal(key, signal);
            }
        }

        public bool HasSignal(DeltaUpdateTypes key)
        {
            return deltaUpdateMappings.ContainsKey(key);
        }

        public UpdateEntitiesSignal GetSignal(DeltaUpdateTypes key)
        {
            // Throws KeyNotFoundException for an unmapped key, so callers check HasSignal first.
            return deltaUpdateMappings[key];
        }

        #endregion

        #region PRIVATE METHODS

        private void RegisterSignal(DeltaUpdateTypes key, UpdateEntitiesSignal signal)
        {
            deltaUpdateMappings[key] = signal;
        }

        #endregion
    }
}
