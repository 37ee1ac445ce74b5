/*
 * Puts the shared CameraModel into strategic fight mode with cutting turned off. It then
 * dispatches the view switch for FightStrategic and rebuilds the target list from the spawned
 * heroes. Unlike the cinematic setup, it sends no focus-target signal.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Camera.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Camera.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Camera.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Camera.Services
{
    /// <summary>
    /// Provides game camera functionality specific to strategic camera mode.
    /// </summary>
    public class StrategicCameraService : BaseService
    {
        private CameraModel cameraModel;

        public StrategicCameraService()
        {
            cameraModel = ModelRegistry.Get<CameraModel>();
        }

        /// <summary>
        /// Sets up a strategic camera view.
        /// </summary>
        public void SetupStrategicCamera()
        {
            cameraModel.ActiveMode = CameraMode.Strategic;
            cameraModel.ActiveSet = CameraSet.FightStrategic;
            // While this is false, CameraService.IsCuttingEnabled returns false no matter what
            // ForcedNoCuts holds.
            cameraModel.EnableCutting = false;

            SignalRegistry<CameraSet>.Get<CameraViewSwitchSignal>().Dispatch(CameraSet.FightStrategic);
            // AddActors clears the target list first, so running this setup again does not add
            // duplicate ids.
            ServiceRegistry.Get<CameraTargetingService>().AddActors();
        }
    }
}
