/*
 * Carries the battle entity that a world-map transition targets. The battle is set by the
 * constructor and cannot be reassigned from outside the class.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Quest.Helpers.Context
{
    public class WorldMapContext : TransitionContext
    {
        public IBattleEntity Battle { get; private set; }

        public WorldMapContext(IBattleEntity battle)
        {
            this.Battle = battle;
        }
    }
}
