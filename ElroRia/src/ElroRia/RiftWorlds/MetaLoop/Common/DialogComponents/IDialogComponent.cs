namespace ElroRia.RiftWorlds.MetaLoop.Common.DialogComponents
{
    /// <summary>
    /// A part shared between dialogs; Reset brings it back to its first state.
    /// </summary>
    public interface IDialogComponent
    {
        void Reset();
    }
}
