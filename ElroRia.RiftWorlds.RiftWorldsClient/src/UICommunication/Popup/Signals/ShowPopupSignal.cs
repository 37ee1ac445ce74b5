using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Popup.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Popup.Signals
{
	/// <summary>
	/// Will open a popup.
	/// Paramter:
	///  - PopupDataVO
	/// </summary>
	public class ShowPopupSignal : Signal<PopupDataVO>
	{
	}
}
