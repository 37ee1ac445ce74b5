/*
 * Bundles a descriptor, its window and the transition context it was opened with;
 * WindowStackManager stores these in its window stack and per-id cache.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;

public class WindowStackEntry
{
    public WindowDescriptor Descriptor;
    public IWindow Window;
    public TransitionContext Context;

    public WindowStackEntry(WindowDescriptor descriptor, IWindow window, TransitionContext context)
    {
        Descriptor = descriptor;
        Window = window;
        Context = context;
    }
}
