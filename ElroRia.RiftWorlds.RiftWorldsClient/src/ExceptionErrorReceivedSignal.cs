using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient
{
	/// <summary>
	/// ExceptionErrorReceivedSignal.
	/// </summary>
	
	public class ExceptionErrorReceivedSignal : Signal<LogCategory, int, string, string>
	{}
}
