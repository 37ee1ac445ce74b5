/*
 * Puts the shared CameraModel, taken from ModelRegistry, into cinematic fight mode, then tells the
 * rest of the client. The order is: write the mode, the camera set and the cutting flag; dispatch
 * the view switch; rebuild the target list from the spawned heroes; then dispatch a focus-target
 * signal.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Camera.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Camera.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Camera.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Camera.Services
{
    /// <summary>
    /// Provides game camera functionality specific to cinematic camera mode.
    /// </summary>
    public class CinematicCameraService : BaseService
    {
        private CameraModel cameraModel;

        public CinematicCameraService()
        {
            cameraModel = ModelRegistry.Get<CameraModel>();
        }

        /// <summary>
        /// Sets up a cinematic camera view.
        /// </summary>
        public void SetupCinematicCamera()
        {
            cameraModel.ActiveMode = CameraMode.Cinematic;
            cameraModel.ActiveSet = CameraSet.FightCinematic;
            // Cuts happen only while ForcedNoCuts is false, because CameraService.IsCuttingEnabled
            // checks both flags.
            cameraModel.EnableCutting = true;

            SignalRegistry<CameraSet>.Get<CameraViewSwitchSignal>().Dispatch(CameraSet.FightCinematic);
            ServiceRegistry.Get<CameraTargetingService>().AddActors();
            // This is dispatched after AddActors, so the target list already holds the spawned
            // heroes' ids when focus listeners react.
            SignalRegistry<CameraSet, bool>.Get<CameraFocusTargetSignal>().Dispatch(CameraSet.FightCinematic, true);
        }
    }
}
