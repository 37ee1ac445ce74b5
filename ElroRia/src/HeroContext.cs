/*
 * Carries a hero id as the context passed with a window transition.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;

public class HeroContext : TransitionContext
{
    public long HeroId;

    public HeroContext(long heroId)
    {
        HeroId = heroId;
    }
}
