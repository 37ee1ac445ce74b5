namespace ElroRia.RiftWorlds.MetaLoop.Common.DialogComponents
{
    /// <summary>
    /// The parts a dialog can share with the others (see BaseDialog.AddSharedComponent).
    /// </summary>
    public enum DialogComponentTypes
    {
        TitleBar,
        CurrencyBar,
        BackButton,
        CloseButton
    }
}
