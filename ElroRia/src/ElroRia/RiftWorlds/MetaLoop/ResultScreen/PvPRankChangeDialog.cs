using ElroRia.RiftWorlds.MetaLoop.WM;

namespace ElroRia.RiftWorlds.MetaLoop.ResultScreen
{
    /// <summary>
    /// Dialog for a ranked-battle rank change, with no behavior of its own.
    /// </summary>
    public class PvPRankChangeDialog : BaseDialog
    {
    }
}
