/*
 * Registers the camera feature's models, services and signals with the global registries. The
 * targeting service is built from the CameraTargetingModel already in ModelRegistry, so
 * SetupModelBindings has to run before SetupServicesBindings. Most signals are bound alone, and
 * two are bound together with a command.
 */
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Camera.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Camera.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Camera.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Camera.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Camera.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Camera.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Camera.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Camera.Config
{
    class CameraConfigEntry : GameConfigEntry
    {
        public override void SetupModelBindings()
        {
            // Constructing CameraModel reads the stored camera mode, so the local key-value
            // storage provider has to be registered before this runs.
            ModelRegistry.Bind<CameraModel>(new CameraModel());
            ModelRegistry.Bind<CameraTargetingModel>(new CameraTargetingModel());
        }

        public override void SetupServicesBindings()
        {
            // balancing services
            ServiceRegistry.Bind<CameraConfigurationService>(new CameraConfigurationService());

            // main camera services
            ServiceRegistry.Bind<CameraService>(new CameraService());

            // camera targeting service
            CameraTargetingModel model = ModelRegistry.Get<CameraTargetingModel>();
            // The model is fetched from the registry here rather than created, which is why the
            // model bindings must already exist.
            ServiceRegistry.Bind<CameraTargetingService>(new CameraTargetingService(model));

            // specific camera logic services
            ServiceRegistry.Bind<StrategicCameraService>(new StrategicCameraService());
            ServiceRegistry.Bind<CinematicCameraService>(new CinematicCameraService());
        }

        public override void SetupSignalCommandBindings()
        {
            // camera controller related signals
            SignalRegistry.Bind(new ActivateCinematicCameraSignal());
            SignalRegistry.Bind(new ActivateStrategicCameraSignal());
            SignalRegistry.Bind(new CameraViewSwitchSignal());
            SignalRegistry.Bind(new CameraFocusTargetSignal());

            // The drop and toggle signals are paired with the commands that act on them; the other
            // signals here carry no command.
            SignalRegistry.Bind(new ActivateDropCameraSignal(), new ActivateDropCameraCommand());

            // toggle camera signal
            SignalRegistry.Bind(new ToggleCameraSignal(), new ToggleCameraCommand());

            // cut camera to actor signal
            SignalRegistry.Bind(new CutCameraToActorSignal());
            SignalRegistry.Bind(new CameraTriggerSignal());
        }
    }
}
