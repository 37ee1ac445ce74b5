namespace ElroRia.RiftWorlds.Assets.Scripts.CoreLoop.AnimationSystem.Helpers
{
    /// <summary>
    /// The parameter names of a hero's animator.
    /// </summary>
    public static class HeroAnimatorParameters
    {
        public const string AttackTrigger = "Attack";
        public const string IdleTrigger = "Idle";
        public const string MovingBool = "Moving";
        public const string StunnedBool = "Stunned";
    }
}
