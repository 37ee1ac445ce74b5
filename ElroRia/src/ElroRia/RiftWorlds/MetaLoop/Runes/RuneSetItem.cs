namespace ElroRia.RiftWorlds.MetaLoop.Runes
{
    /// <summary>
    /// A row of the rune set list: the set and how many of its runes the player has.
    /// </summary>
    public class RuneSetItem
    {
        public int RuneSetId { get; private set; }
        public int Count { get; private set; }

        public RuneSetItem(int runeSetId, int count)
        {
            RuneSetId = runeSetId;
            Count = count;
        }
    }
}
