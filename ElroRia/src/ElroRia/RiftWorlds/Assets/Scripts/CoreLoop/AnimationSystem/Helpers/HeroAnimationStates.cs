namespace ElroRia.RiftWorlds.Assets.Scripts.CoreLoop.AnimationSystem.Helpers
{
    /// <summary>
    /// The states of a hero's animator.
    /// </summary>
    public enum HeroAnimationStates
    {
        Idle,
        Birth,
        Attack,
        PostAttack,
        Stun
    }
}
