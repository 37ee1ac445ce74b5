using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;

namespace ElroRia.RiftWorlds.MetaLoop.Helpers {
    public static class WorldMapHelper {
        /// <summary>
        /// Returns an empty string and logs a warning for any world without a case here.
        /// </summary>
        public static string GetWorldNameLocaId(Worlds world) {
            switch (world) {
                // The tutorial shares the forest name key.
                case Worlds.Tutorial:
                case Worlds.Forest:
                    return "worldselect_world_forest";

                case Worlds.Ice:
                    return "worldselect_world_ice";

                case Worlds.Orc:
                    return "worldselect_world_orc";

                case Worlds.Air:
                    return "worldselect_world_air";

                case Worlds.Fire:
                    return "worldselect_world_fire";

                case Worlds.Creator:
                    return "worldselect_world_creator";

                // The arena uses a pvp key, not a worldselect key.
                case Worlds.PvPWorld:
                    return "pvp_world_forest_arena";

                default:
                    Log.Warning(LogCategory.Config, "No GetWorldNameLocaId for " + world);
                    return string.Empty;
            }
        }
    }
}
