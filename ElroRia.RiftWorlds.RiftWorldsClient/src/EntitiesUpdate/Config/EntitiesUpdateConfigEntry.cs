/*
 * Wires the entity-update feature. UpdateEntitiesSignal, which carries a DeltaUpdateProto, is
 * bound with UpdateEntitiesCommand, and EntitiesUpdateModel is registered so the command can fetch
 * the per-type signals from ModelRegistry.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.EntitiesUpdate.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.EntitiesUpdate.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.EntitiesUpdate.Commands;

namespace ElroRia.RiftWorlds.RiftWorldsClient.EntitiesUpdate.Config
{
    internal class EntitiesUpdateConfigEntry : GameConfigEntry
    {
        public override void SetupSignalCommandBindings()
        {
            SignalRegistry<DeltaUpdateProto>.Bind(new UpdateEntitiesSignal(),
                new UpdateEntitiesCommand());
        }

        public override void SetupModelBindings()
        {
            ModelRegistry.Bind(new EntitiesUpdateModel());
        }
    }
}
