/*
 * The base context passed with window transitions. It only records whether a loading overlay is
 * needed, which is true by default and can be set otherwise through the bool constructor.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager
{
    public class TransitionContext
    {
        public bool RequiresLoadingOverlay
        {
            get;
            internal set;
        }

        public TransitionContext()
        {
            RequiresLoadingOverlay = true;
        }

        public TransitionContext(bool reqLoadOverlay)
        {
            RequiresLoadingOverlay = reqLoadOverlay;
        }
    }
}
