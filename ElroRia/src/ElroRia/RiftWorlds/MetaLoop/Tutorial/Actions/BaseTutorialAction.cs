namespace ElroRia.RiftWorlds.MetaLoop.Tutorial.Actions
{
    /// <summary>
    /// Something a tutorial step does.
    /// </summary>
    public abstract class BaseTutorialAction
    {
        public abstract void PerformAction();
    }
}
