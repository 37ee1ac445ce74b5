namespace ElroRia.RiftWorlds.MetaLoop.Tutorial.Conditions
{
    /// <summary>
    /// What a tutorial step waits for; Reset starts the waiting over.
    /// </summary>
    public abstract class BaseTutorialCondition
    {
        public abstract bool IsConditionFulfilled();

        public virtual void Reset()
        {
        }
    }
}
