/*
 * Float value whose modifiers add up: a base of 10 with modifiers 2 and -3 gives 9. The implicit
 * conversion lets it be used wherever a float is expected.
 */
namespace ElroRia.RiftWorlds.GeneralUtilities.ModifiableValues
{
    public class AdditiveFloat<TModifierType> : ModifiableValue<float, TModifierType>
    {
        public static implicit operator float(AdditiveFloat<TModifierType> value)
        {
            return value.GetValue();
        }
        public AdditiveFloat(float baseValue) : base(baseValue)
        {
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
