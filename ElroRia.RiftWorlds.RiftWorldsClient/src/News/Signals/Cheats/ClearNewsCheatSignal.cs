/*
 * Parameterless signal bound to ClearNewsCheatCommand, which empties the news model.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.News.Signals.Cheats
{
  public class ClearNewsCheatSignal : Signal
  {
  }
}
