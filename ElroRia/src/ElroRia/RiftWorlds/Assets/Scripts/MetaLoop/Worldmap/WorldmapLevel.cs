/*
 * Holds one row of the world-map level list: a display number, the battle's position, a name key,
 * the progress state and the primary reward, passed on as a TransitionContext.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Pve;
using ElroRia.RiftWorlds.Assets.Scripts.MetaLoop.ResultScreen;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;

namespace ElroRia.RiftWorlds.Assets.Scripts.MetaLoop.Worldmap
{
    public class WorldmapLevel : TransitionContext
    {
        /// <summary>
        /// The level list dialog fills this with the battle's zero-based list index, while
        /// LevelIndex holds that index plus one.
        /// </summary>
        public int BattleId;
        public int LevelIndex;
        public string LevelNameId;
        public PvEBattleProgress Progress;
        public Reward PrimaryReward;

        public WorldmapLevel(int levelIndex, int battleId, string levelNameId, PvEBattleProgress progress, Reward primaryReward)
        {
            LevelIndex = levelIndex;
            BattleId = battleId;
            LevelNameId = levelNameId;
            Progress = progress;
            PrimaryReward = primaryReward;
        }
    }
}
