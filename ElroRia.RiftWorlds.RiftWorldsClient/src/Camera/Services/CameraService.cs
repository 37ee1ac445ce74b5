using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Camera.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Camera.Model;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Camera.Services
{
    /// <summary>
    /// Exposes functionality of the game camera system to the client.
    /// </summary>
    public class CameraService : BaseService
    {
        private readonly CameraModel cameraModel;

        public CameraService()
        {
            cameraModel = ModelRegistry.Get<CameraModel>();
        }

        /// <summary>
        /// Returns the currently active camera mode.
        /// </summary>
        public CameraMode GetActiveMode()
        {
            return cameraModel.ActiveMode;
        }

        /// <summary>
        /// Returns the currently loaded camera set.
        /// </summary>
        public CameraSet GetActiveCameraSet()
        {
            return cameraModel.ActiveSet;
        }

        /// <summary>
        /// Returns the next camera mode after the currently active one.
        /// </summary>
        public CameraMode getNextMode()
        {
            // Toggles between the two modes; any other active mode falls back to Cinematic.
            switch (cameraModel.ActiveMode)
            {
                case CameraMode.Cinematic:
                    return CameraMode.Strategic;
                case CameraMode.Strategic:
                    return CameraMode.Cinematic;
                default:
                    return CameraMode.Cinematic;
            }
        }

        /// <summary>
        /// Enables or disables cutting.
        /// </summary>
        public void EnableCutting(bool enable)
        {
            cameraModel.EnableCutting = enable;
        }

        /// <summary>
        /// Forces cutting to be disabled or lifts that restriction.
        /// </summary>
        public void SetForceNoCuts(bool enable)
        {
            // This flag overrides EnableCutting: while it is set, cutting stays off whatever
            // EnableCutting holds.
            cameraModel.ForcedNoCuts = enable;
        }

        /// <summary>
        /// Returns whether cutting is enabled.
        /// </summary>
        public bool IsCuttingEnabled()
        {
            // Cutting needs both conditions, cutting enabled and no forced restriction.
            return cameraModel.EnableCutting && !cameraModel.ForcedNoCuts;
        }
    }
}
