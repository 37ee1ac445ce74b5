/*
 * Command that sets the shared CameraModel's active set to Drop and changes nothing else in the
 * model; CameraConfigEntry pairs it with ActivateDropCameraSignal.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Camera.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Camera.Model;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Camera.Commands
{
    class ActivateDropCameraCommand : Command
    {
        public override void Execute()
        {
            CameraModel cameraModel = ModelRegistry.Get<CameraModel>();
            cameraModel.ActiveSet = CameraSet.Drop;
        }
    }
}
