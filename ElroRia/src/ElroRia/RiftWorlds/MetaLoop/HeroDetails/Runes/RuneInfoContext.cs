using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;

namespace ElroRia.RiftWorlds.MetaLoop.HeroDetails.Runes
{
    /// <summary>
    /// Tells the rune info which rune of which hero to show.
    /// </summary>
    public class RuneInfoContext : TransitionContext
    {
        public long HeroId { get; private set; }
        public int RuneId { get; private set; }
        public RuneDialogType Type { get; private set; }

        public RuneInfoContext(long heroId, int runeId, RuneDialogType type)
        {
            HeroId = heroId;
            RuneId = runeId;
            Type = type;
        }
    }
}
