/*
 * Holds the outcome of a message box: the chosen action type and optional input text, which is
 * null when not given. Both setters are internal.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Popup
{
  public class MessageBoxResultContext
  {
    public string InputText { get; internal set; }
    public MessageBoxResultActionTypes ResultActionType { get; internal set; }

    public MessageBoxResultContext(
        MessageBoxResultActionTypes resultActionType,
        string inputText = null)
    {
      ResultActionType = resultActionType;
      InputText = inputText;
    }
  }
}
