using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;
using AutoPlaceTypes = Com.Elroria.Riftworlds.Protobuf.Data.Gamedata.AutoPlaceTypes;
using PlayerControlTypes = Com.Elroria.Riftworlds.Protobuf.Data.Gamedata.PlayerControlTypes;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.BattleLog.VOs
{
    /// <summary>
    /// Holds data that is specific to battles. Things like the used player control type or
    /// whether the opponent's formation should be placed automatically or not.
    /// </summary>
    internal class BattleLogVO
    {
        /// <summary>
        /// CameraType and PlayerControlType keep their enum defaults until set.
        /// </summary>
        internal CameraTypes CameraType { get; set; }
        internal PlayerControlTypes PlayerControlType { get; set; }
        internal AutoPlaceTypes AutoPlaceType { get; set; }

        public BattleLogVO()
        {
            // The opponent's formation is placed by hand unless a caller changes this.
            AutoPlaceType = AutoPlaceTypes.Manual;
        }
    }
}
