/*
 * Two camera modes, with Cinematic as the default zero value.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Camera.Helpers
{
   public enum CameraMode
   {
       Cinematic,
       Strategic
   }
}
