/*
 * Plain data for a camera trigger: target id and bone, priority, duration and force flag.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Camera.VOs
{
    public class CameraTriggerVO
    {
        public int TargetIngameId;
        public string TargetBoneName;
        public int Priority;
        public float Duration;
        public bool Force;
    }
}
