using ElroRia.RiftWorlds.UI;

namespace ElroRia.RiftWorlds.MetaLoop.Common.DialogComponents
{
    public enum TitleIcons
    {
        Quest,
        Hero
    }

    /// <summary>
    /// The dialog title: a localisation key and an icon.
    /// </summary>
    public class TitleBar : BaseUI
    {
        public string TitleLocaKey { get; private set; }
        public TitleIcons Icon { get; private set; }

        public void Configure(string titleLocaKey, TitleIcons icon)
        {
            TitleLocaKey = titleLocaKey;
            Icon = icon;
        }
    }
}
