using ElroRia.RiftWorlds.UI;

namespace ElroRia.RiftWorlds.MetaLoop.Common.DialogComponents
{
    public enum CurrencyBars
    {
        SCShort
    }

    /// <summary>
    /// The currency bar at the top of a dialog: which currencies it shows, and whether it shows them.
    /// </summary>
    public class CurrencyBarController : BaseUI
    {
        public void Configure(CurrencyBars bars, bool config)
        {
            gameObject.SetActive(config);
        }
    }
}
