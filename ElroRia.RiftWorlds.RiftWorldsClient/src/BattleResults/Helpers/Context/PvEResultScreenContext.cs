/*
 * Result-screen context for PvE battles that reports its battle type as PvE and carries the
 * per-hero experience gains.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.BattleResults.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.BattleResults.Helpers.Context
{
    public class PvEResultScreenContext : ResultScreenContext
    {
        public override BattleNatures BattleType
        {
            get { return BattleNatures.PvE; }
        }

        /// <summary>
        /// Can be set only from inside the assembly.
        /// </summary>
        public IReadyOnlyList<HeroXpGainVO> HeroXpGain { get; internal set; }
    }
}
