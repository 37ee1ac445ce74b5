namespace ElroRia.RiftWorlds.GeneralUtilities.ModifiableValues
{
    /// <summary>
    /// A hero's battle stat: (base + bonus) * (multiplicative + additive modifiers) + flat bonus.
    /// Bonus holds rune stats, the flat bonus takes damage and heals.
    /// </summary>
    public class BattleFloatAttribute : ModifiableValue<float, AttributeModifiers>
    {
        public float BonusValue { get; set; }
        public float FlatBonusValue { get; set; }

        public static implicit operator float(BattleFloatAttribute value)
        {
            return value.GetCalculatedValue();
        }

        public BattleFloatAttribute(float baseValue) : base(baseValue)
        {
        }

        /// <summary>
        /// The factor the additive modifiers are added to; 1 leaves the value unchanged.
        /// </summary>
        public float GetMultiplicativeModifier()
        {
            return 1f;
        }

        /// <summary>
        /// Sum of all modifier shares, e.g. 0.2 for +20%.
        /// </summary>
        public float GetAdditiveModifier()
        {
            return GetModifier();
        }

        public float GetCalculatedValue()
        {
            return (BaseValue + BonusValue) * (GetMultiplicativeModifier() + GetAdditiveModifier()) + FlatBonusValue;
        }

        /// <summary>
        /// Moves the flat bonus so the calculated value becomes finalValue.
        /// </summary>
        public void SetFinalValue(float finalValue)
        {
            FlatBonusValue += finalValue - GetCalculatedValue();
        }

        protected override float GetDefaultModifier()
        {
            return 0;
        }

        protected override float Combine(float modifierA, float modifierB)
        {
            return modifierA + modifierB;
        }
    }
}
