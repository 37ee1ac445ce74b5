/*
 * Three camera sets with implicit values 0 to 2; FightCinematic is the default.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Camera.Helpers
{
    public enum CameraSet
    {
       FightCinematic,
       FightStrategic,
       Drop        
    }
}
