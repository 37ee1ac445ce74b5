/*
 * Sets up and announces the cinematic or strategic camera for a requested mode, then persists the
 * camera model's mode preference. A request made while an ultimate skill is running does nothing
 * at all.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Camera.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Camera.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Camera.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Camera.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Camera.Commands
{
    class ToggleCameraCommand : Command<CameraMode>
    {
        public override void Execute(CameraMode cameraMode)
        {
            // Returning here skips both the setup and the save, so a toggle requested during an
            // ultimate skill is dropped rather than queued.
            if (ServiceRegistry.Get<UltimateSkillService>().IsUltimateSkillRunning())
            {
                return;
            }

            switch (cameraMode)
            {
                case CameraMode.Cinematic:
                {
                    ServiceRegistry.Get<CinematicCameraService>().SetupCinematicCamera();
                    SignalRegistry.Get<ActivateCinematicCameraSignal>().Dispatch();
                    break;
                }
                case CameraMode.Strategic:
                {
                    ServiceRegistry.Get<StrategicCameraService>().SetupStrategicCamera();
                    SignalRegistry.Get<ActivateStrategicCameraSignal>().Dispatch();
                    break;
                }
            }
            
            // Saves the model's current ActiveMode, which this command does not assign itself; a
            // mode matching neither case above still reaches this save with no camera change.
            CameraModel cameraModel = ModelRegistry.Get<CameraModel>();
            cameraModel.SaveToLocalStorage();
        }
    }
}
