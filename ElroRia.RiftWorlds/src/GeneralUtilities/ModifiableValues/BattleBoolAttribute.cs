namespace ElroRia.RiftWorlds.GeneralUtilities.ModifiableValues
{
    /// <summary>
    /// A battle flag (stunned, invincible) that is true while any modifier sets it.
    /// </summary>
    public class BattleBoolAttribute : ModifiableValue<bool, BattleBoolModifiers>
    {
        public static implicit operator bool(BattleBoolAttribute value)
        {
            return value.GetValue();
        }

        public BattleBoolAttribute() : base(false)
        {
        }

        protected override bool GetDefaultModifier()
        {
            return false;
        }

        protected override bool Combine(bool modifierA, bool modifierB)
        {
            return modifierA || modifierB;
        }
    }
}
