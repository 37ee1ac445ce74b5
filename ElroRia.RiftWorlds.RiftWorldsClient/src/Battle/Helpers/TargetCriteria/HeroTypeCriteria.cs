/*
 * Matches a target when HeroTypeHelper.IsIncluded reports its HeroType as part of the types stored
 * by Configure, which must run before TargetMatches.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model.Interfaces;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers.TargetCriteria {
    internal class HeroTypeCriteria : ITargetCriteria {
        private HeroTypes types;

        public void Configure(HeroTypes types) {
            this.types = types;
        }

        public bool TargetMatches(ITarget target) {
            return HeroTypeHelper.IsIncluded(target.HeroType, types);
        }
    }
}
