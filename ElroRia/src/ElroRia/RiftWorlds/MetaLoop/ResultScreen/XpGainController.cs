/*
 * Binds the generic scroll list controller to XpGain entries, adding no behavior.
 */
using ElroRia.RiftWorlds.MetaLoop.Common;

namespace ElroRia.RiftWorlds.MetaLoop.ResultScreen
{
  public class XpGainController : ScrollListController<XpGain>
  {}
}
