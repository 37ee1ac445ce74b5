/*
 * Spreadsheet row for a battle location, with its name, location index, world and scene.
 * BattleLocationService keys these rows by their Id.
 */
using System;
using Com.Elroria.Riftworlds.Protobuf.Data;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using Worlds = Com.Elroria.Riftworlds.Protobuf.Data.Gamedata.Worlds; 

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs
{
    [Serializable]
    public class BattleLocationConfigurationVO : BaseConfigurationVO
    {
        [SpreadsheetCell( "name" )]
        public string Name;

        [SpreadsheetCell( "locationIndex" )]
        public int LocationIndex;

        [SpreadsheetCell( "world" )]
        public Worlds World;

        [SpreadsheetCell( "scene" )]
        public SceneNames Scene;

        /// <summary>
        /// Shared fallback whose Scene is the enum's default value. LocationIndex and World keep
        /// their type defaults.
        /// </summary>
        internal static BattleLocationConfigurationVO InvalidLocation = new BattleLocationConfigurationVO
        {
            Name = "InvalidLocation",
            Scene = default(SceneNames)
        };
    }
}
