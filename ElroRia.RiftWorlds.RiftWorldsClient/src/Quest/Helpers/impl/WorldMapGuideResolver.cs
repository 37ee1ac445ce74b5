/*
 * Guides the player to the world map scene and, when the condition parameter names a valid battle
 * whose world is unlocked, supplies a context built from that battle. The base class gets the
 * world map dialog name, while GetContext looks the battle up through BattleEntityService and asks
 * PvEProgressService whether its world is locked.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Collections;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Helpers.Context;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Services;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Quest.Helpers.impl
{
    public class WorldMapGuideResolver : SceneOnlyGuideResolver
    {
        public WorldMapGuideResolver()
            : base(DialogNames.WorldMap)
        {
        }

        /// <summary>
        /// The condition parameter is read as a battle id here.
        /// </summary>
        public override TransitionContext GetContext(int battleId)
        {
            var battleService = ServiceRegistry.Get<BattleEntityService>();
            // The id is checked before GetBattle is called, so an unknown id never reaches the
            // battle lookup.
            if (battleService.IsBattleIdValid(battleId))
            {
                IBattleEntity battle = battleService.GetBattle(battleId);
                // The world type comes from the battle's location, so the lock check applies to
                // the world that holds this battle.
                Worlds worldType = battle.Location.World.WorldType;
                var pvEProgressService = ServiceRegistry.Get<PvEProgressService>();
                if (!pvEProgressService.IsWorldLocked(worldType))
                {
                    return new WorldMapContext(battle);
                }
            }
            // Returns null when the battle id is not valid or its world is locked, so no world map
            // context is given.
            return null;
        }
    }
}
