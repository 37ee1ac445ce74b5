/*
 * Blocking sources as bit flags that can be combined: Server plus UI gives 3.
 */
using System;

namespace ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals
{
    [Flags]
    public enum BlockingSources
    {
        Server = 1 << 0,
        UI = 1 << 1,
        SceneLoad = 1 << 2,
    }
}
