/*
 * Data for a toast popup: a type plus a localizable title and text. All three have public setters.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Localization.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.ToastPopup.VOs
{
  public class ToastPopupDataVO
  {
    public ToastPopupTypes Type { get; set; }
    public LocalizableText Title { get; set; }
    public LocalizableText Text { get; set; }
  }
}
