/*
 * Base for PvE battles that forwards a battle's static data (id, name, energy cost, location,
 * reward and waves) to a wrapped IBattleEntity. It looks up the player's progress for that id in
 * PvEProgressService. Subclasses supply navigation by overriding Previous, Next and
 * CanAdvanceDirectly. Name is virtual, so a subclass may replace the wrapped name.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Localization.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Balancing.VOs;
using Com.Elroria.Riftworlds.Protobuf.Data.Pve;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Entities.impl
{
    abstract class PvEBattleEntity : IPvEBattleEntity
    {
        private readonly IBattleEntity battleEntity;

        public abstract IPvEBattleEntity Previous { get; }
        public abstract IPvEBattleEntity Next { get; }
        public abstract bool CanAdvanceDirectly();

        /// <summary>
        /// Fetched from the service on every read instead of cached, so it reflects progress
        /// changes made after this entity was built.
        /// </summary>
        public PvEBattleProgress ProgressState { get { return ServiceRegistry.Get<PvEProgressService>().GetBattleProgressByBattleId(Id); } }

        public int Id { get { return battleEntity.Id; } }
        public virtual LocalizableText Name { get { return battleEntity.Name; } }
        public int RequiredEnergy { get { return battleEntity.RequiredEnergy; } }
        public IBattleLocationEntity Location { get { return battleEntity.Location; } }
        public RewardConfigurationVO Reward { get { return battleEntity.Reward; } }

        public ElroRia.RiftWorlds.GeneralUtilities.Collections.api.IReadyOnlyList<IWaveEntity> Waves { get { return battleEntity.Waves; } }

        /// <summary>
        /// No null check is made here; a null argument surfaces as a NullReferenceException when a
        /// forwarding property is first read.
        /// </summary>
        internal PvEBattleEntity(IBattleEntity battleEntity)
        {
            this.battleEntity = battleEntity;
        }
    }
}
