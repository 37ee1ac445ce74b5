/*
 * Value made of a fixed base combined with named modifiers. Subclasses set the identity value and
 * the combine step. Each modifier key owns one slot in a list, and GetValue folds all slots into
 * the base every time it is called. Every change to a modifier raises OnValueChanged.
 */
using System;
using System.Collections.Generic;

namespace ElroRia.RiftWorlds.GeneralUtilities.ModifiableValues
{
    public abstract class ModifiableValue<TValueType, TModifierType>
    {
        public readonly TValueType BaseValue;
        /// <summary>
        /// Maps a modifier key to its slot in modifiers; slots are never removed, so these indexes
        /// stay valid.
        /// </summary>
        private Dictionary<TModifierType, int> modifierMap;
        private List<TValueType> modifiers;
        public event Action OnValueChanged;
        public ModifiableValue(TValueType baseValue)
        {
            BaseValue = baseValue;
            modifierMap = new Dictionary<TModifierType, int>();
            modifiers = new List<TValueType>();
        }
        /// <summary>
        /// A new key gets a slot at the end of the list; an existing key overwrites its slot. The
        /// event fires even when the value is unchanged.
        /// </summary>
        public virtual void SetModifier(TModifierType type, TValueType modifier)
        {
            int index;
            if (modifierMap.TryGetValue(type, out index) == false)
            {
                index = modifiers.Count;
                modifierMap.Add(type, index);
                modifiers.Add(modifier);
            }
            modifiers[index] = modifier;
            DispatchValueChangedEvent();
        }
        /// <summary>
        /// Sets the slot to the identity value and keeps it rather than removing it. Unknown keys
        /// are ignored and raise no event.
        /// </summary>
        public virtual void ResetModifier(TModifierType type)
        {
            int index;
            if (modifierMap.TryGetValue(type, out index) == true)
            {
                modifiers[index] = GetDefaultModifier();
                DispatchValueChangedEvent();
            }
        }
        public TValueType GetModifierForType(TModifierType type)
        {
            int index;
            if (modifierMap.TryGetValue(type, out index) == true)
            {
                return modifiers[index];
            }
            return GetDefaultModifier();
        }
        public virtual TValueType GetValue()
        {
            TValueType ret = Combine(BaseValue, GetModifier());
            return ret;
        }
        /// <summary>
        /// Starts from the identity value and folds in every slot, including reset ones, which have
        /// no effect: for AdditiveFloat, 0 + 2 + (-3) = -1.
        /// </summary>
        public virtual TValueType GetModifier()
        {
            TValueType ret = GetDefaultModifier();
            for (int i = 0; i < modifiers.Count; i++)
            {
                ret = Combine(ret, modifiers[i]);
            }
            return ret;
        }
        protected abstract TValueType GetDefaultModifier();
        protected abstract TValueType Combine(TValueType modifierA, TValueType modifierB);
        private void DispatchValueChangedEvent()
        {
            if (OnValueChanged != null)
            {
                OnValueChanged();
            }
        }
    }
}
