using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals
{
    /// <summary>
    /// this Signal tells you that a scene is completely loaded AND activated
	/// Use this when SignalRegistry ... -> it does not interfere with prev scene unload process
    /// </summary>
	public class SceneActivateSignal : Signal
	{
	}
}
