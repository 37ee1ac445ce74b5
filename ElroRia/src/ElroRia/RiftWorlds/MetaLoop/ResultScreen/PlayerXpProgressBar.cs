/*
 * Writes the player's level and XP as plain number text into two labels; both labels must be
 * assigned, as neither is null-checked.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Player.VOs;
using ElroRia.RiftWorlds.UI;

namespace ElroRia.RiftWorlds.MetaLoop.ResultScreen
{
    /// <summary>
    /// The player's level and XP.
    /// </summary>
    public class PlayerXpProgressBar : BaseUI
    {
        public BaseLabel LevelLabel;
        public BaseLabel XpLabel;

        public void UpdatePlayer(PlayerVO player)
        {
            LevelLabel.SetLabel(player.Level.ToString());
            XpLabel.SetLabel(player.Xp.ToString());
        }
    }
}
