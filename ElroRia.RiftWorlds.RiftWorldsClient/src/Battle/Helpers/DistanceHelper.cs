/*
 * Measures edge-to-edge distance by taking the centre distance and subtracting the agent radius of
 * one entity or both. The result goes negative when entities overlap; for example, centres 5 apart
 * with a target radius of 0.5 give 4.5.
 */
using ElroRia.RiftWorlds.GeneralUtilities.MathHelper;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model.Interfaces;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers {
    public static class DistanceHelper {
        public static float GetDistanceToEntity(RVector3 position, IBattleHeroEntity target) {
            return RVector3.Distance(position, target.Position) - target.AgentRadius;
        }


        public static float GetDistanceBetweenEntities(IBattleHeroEntity battleHeroEntityA,
            ITarget battleEntityB) {
            return RVector3.Distance(battleHeroEntityA.Position, battleEntityB.Position) - battleHeroEntityA.AgentRadius -
                   battleEntityB.AgentRadius;
        }
    }
}
