/*
 * Parameterless signal that CoreContext binds to StartupCommand and dispatches after module
 * initialization.
 */
#region

using ElroRia.RiftWorlds.Communication.Signals;

#endregion

namespace ElroRia.RiftWorlds.RiftWorldsClient.Context.Signals
{
	public class StartupSignal : Signal {}
}
