/*
 * A callback with no arguments and no result, for animation events.
 */
namespace ElroRia.RiftWorlds.Assets.Scripts.CoreLoop.AnimationSystem.StateMachineBehaviours
{
    public delegate void AnimationEventCallback();
}
