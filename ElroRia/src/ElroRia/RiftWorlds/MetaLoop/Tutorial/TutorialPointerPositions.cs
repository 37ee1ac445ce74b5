namespace ElroRia.RiftWorlds.MetaLoop.Tutorial
{
    /// <summary>
    /// Where the tutorial pointer stands next to a masked element.
    /// </summary>
    public enum TutorialPointerPositions
    {
        Top,
        Bottom,
        Left,
        Right
    }
}
