/*
 * Signal whose payload is a ToastPopupDataVO holding a toast's type, title and text.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.ToastPopup.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.ToastPopup.Signals
{
  public class ShowToastPopupSignal : Signal<ToastPopupDataVO>
  {
  }
}
