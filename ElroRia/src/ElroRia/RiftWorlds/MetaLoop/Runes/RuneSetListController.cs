using ElroRia.RiftWorlds.MetaLoop.Common;

namespace ElroRia.RiftWorlds.MetaLoop.Runes
{
    /// <summary>
    /// The list of rune sets.
    /// </summary>
    public class RuneSetListController : ScrollListController<RuneSetItem>
    {
    }
}
