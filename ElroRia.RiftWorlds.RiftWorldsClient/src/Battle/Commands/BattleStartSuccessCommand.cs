/*
 * Moves the battle into its fight phase. It sets BattleModel's phase to Fight and switches the
 * camera to the fight set that matches the active camera mode. It then dispatches the grid-save
 * signal and initializes the UltimateSkillService.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Camera.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Camera.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Services;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals.Grid;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Commands
{
    class BattleStartSuccessCommand : Command
    {
        public override void Execute()
        {
            BattleModel battleModel = ModelRegistry.Get<BattleModel>();
            battleModel.Phase = BattlePhases.Fight;

            CameraModel cameraModel = ModelRegistry.Get<CameraModel>();
            // Only Cinematic and Strategic modes change the camera set; any other mode keeps the
            // current ActiveSet.
            switch (cameraModel.ActiveMode)
            {
                case CameraMode.Cinematic:
                    cameraModel.ActiveSet = CameraSet.FightCinematic;
                    break;
                case CameraMode.Strategic:
                    cameraModel.ActiveSet = CameraSet.FightStrategic;
                    break;
            }

            // Dispatched with no payload; what gets saved depends on the commands bound to this
            // signal.
            SignalRegistry.Get<SaveGridSetupSignal>().Dispatch();

            ServiceRegistry.Get<UltimateSkillService>().Initialize();
        }
    }
}
