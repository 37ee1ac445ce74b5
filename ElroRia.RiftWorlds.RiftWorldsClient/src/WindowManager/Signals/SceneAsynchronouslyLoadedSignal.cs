using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals
{
    /// <summary>
    /// this signal tells you that the async operation for the next scene is completed<br />
	/// Note: You have to go manually to the new scene, *or* dispatch SceneActivateSignal
    /// </summary>
    public class SceneAsynchronouslyLoadedSignal : Signal
    {
    }
}
