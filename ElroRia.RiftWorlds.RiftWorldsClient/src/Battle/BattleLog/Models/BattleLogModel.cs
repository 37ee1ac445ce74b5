/*
 * Builds a battle log. The camera, control and auto-place types sit in a private BattleLogVO,
 * while PlayerTeam (Team1) and EnemyTeam (Team2) hold per-team hero logs.
 * UpdateCameraAndControlsValues reads the live camera mode, time speed and auto-skill flag from
 * the registries and writes them into that VO. ToProto packs the VO and both team logs into a
 * BattleLogProto, and Clear resets all three.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.BattleLog.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Camera.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Camera.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.BattleLog.Models {
    internal class BattleLogModel : BaseModel {
        private BattleLogVO battleLog;

        public BattleTeamLogVO PlayerTeam;
        public BattleTeamLogVO EnemyTeam;

        internal BattleLogModel() {
            battleLog = new BattleLogVO();
            PlayerTeam = new BattleTeamLogVO(Teams.Team1);
            EnemyTeam = new BattleTeamLogVO(Teams.Team2);
        }


        /// <summary>
        /// Team1 gives PlayerTeam; any other value falls through to EnemyTeam.
        /// </summary>
        internal BattleTeamLogVO GetTeamLog(Teams team) {
            return team == Teams.Team1 ? PlayerTeam : EnemyTeam;
        }

        internal CameraTypes CameraType {
            get { return battleLog.CameraType; }
            set { battleLog.CameraType = value; }
        }

        internal PlayerControlTypes PlayerControlType {
            get { return battleLog.PlayerControlType; }
            set { battleLog.PlayerControlType = value; }
        }

        internal AutoPlaceTypes AutoPlaceType {
            get { return battleLog.AutoPlaceType; }
            set { battleLog.AutoPlaceType = value; }
        }

        /// <summary>
        /// battleLog is replaced with a fresh object, but the two team logs are cleared in place,
        /// so references taken earlier from PlayerTeam, EnemyTeam or GetTeamLog stay valid.
        /// </summary>
        internal void Clear() {
            battleLog = new BattleLogVO();
            PlayerTeam.Clear();
            EnemyTeam.Clear();
        }

        /// <summary>
        /// Player heroes go to Heroes and enemy heroes to OpponentHeroes; each team log builds its
        /// own proto list.
        /// </summary>
        internal BattleLogProto ToProto() {
            BattleLogProto proto = new BattleLogProto() {
                CameraType = battleLog.CameraType,
                ControlType = battleLog.PlayerControlType,
                AutoPlaceType = battleLog.AutoPlaceType,
                Heroes = PlayerTeam.ToProto(),
                OpponentHeroes = EnemyTeam.ToProto()
            };

            return proto;
        }


        /// <summary>
        /// Maps the two flags onto the four control types. For example, doubleSpeed true with
        /// autoSkills false gives Only_Timecontrol_2x, and both true falls through to
        /// Autoplay_Timecontrol_2x.
        /// </summary>
        private PlayerControlTypes DeterminePlayerControlTypes(bool doubleSpeed, bool autoSkills) {
            if (!doubleSpeed && !autoSkills) {
                return PlayerControlTypes.All_Off;
            }
            if (doubleSpeed && !autoSkills) {
                return PlayerControlTypes.Only_Timecontrol_2x;
            }
            if (!doubleSpeed && autoSkills) {
                return PlayerControlTypes.Only_Autoplay;
            }
            return PlayerControlTypes.Autoplay_Timecontrol_2x;
        }

        internal void UpdateCameraAndControlsValues() {
            // Only Cinematic and Strategic are mapped; any other camera mode leaves the previously
            // stored CameraType unchanged.
            switch (ModelRegistry.Get<CameraModel>().ActiveMode) {
                    case CameraMode.Cinematic:
                        CameraType = CameraTypes.Cinematic;
                        break;
                    case CameraMode.Strategic:
                        CameraType = CameraTypes.Strategic;
                        break;
            }

            BattleTimeService timeService = ServiceRegistry.Get<BattleTimeService>();
            bool playerHasDoubleSpeed = timeService.IsFastMode();

            Model.BattleModel battleModel = ModelRegistry.Get<Model.BattleModel>();
            bool playerHasAutoMode = battleModel.AutomaticUltimateSkills;
            PlayerControlType = DeterminePlayerControlTypes(playerHasDoubleSpeed, playerHasAutoMode);
        }
    }
}
