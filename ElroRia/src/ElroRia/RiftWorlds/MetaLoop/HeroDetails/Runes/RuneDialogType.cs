namespace ElroRia.RiftWorlds.MetaLoop.HeroDetails.Runes
{
    /// <summary>
    /// Where the rune shown in the rune info comes from.
    /// </summary>
    public enum RuneDialogType
    {
        Equipped,
        Inventory
    }
}
