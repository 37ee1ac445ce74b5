/*
 * Holds the battle camera's mode, active set and cutting flags, and persists only the mode to
 * local key-value storage under a fixed key. The constructor loads the stored mode straight away
 * with Cinematic as the fallback, so the storage provider must be registered before the model is
 * created.
 */
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Camera.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Persistence.Local.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Camera.Model
{
    public class CameraModel : BaseModel
    {
        private const string battleCameraModePreference = "BattleCameraMode";

        public CameraMode ActiveMode { get; internal set; }
        public CameraSet ActiveSet { get; internal set; }
        public bool EnableCutting { get; internal set; }
        public bool ForcedNoCuts { get; internal set; }

        public CameraModel()
        {
            ForcedNoCuts = false;
            UpdateFromLocalStorage();
        }

        public void SaveToLocalStorage()
        {
            ILocalKeyValueStorageProvider localStorage = ExternalDependenciesRegistry.Get<ILocalKeyValueStorageProvider>();
            // ActiveSet, EnableCutting and ForcedNoCuts are not written, so each new model starts
            // them from their defaults.
            localStorage.SetEnum(battleCameraModePreference, ActiveMode);
            localStorage.Save();
        }

        private void UpdateFromLocalStorage()
        {
            ILocalKeyValueStorageProvider localStorage = ExternalDependenciesRegistry.Get<ILocalKeyValueStorageProvider>();
            ActiveMode = localStorage.GetEnum(battleCameraModePreference, CameraMode.Cinematic);
        }
    }
}
