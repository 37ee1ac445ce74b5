/*
 * Tracks a battle mana pool with a base amount, the amount left after spending and refunds, and an
 * infinite flag. While the flag is set, every cost is affordable and spending or refunding leaves
 * the remaining amount untouched.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.VOs
{
    class ManaVO
    {
        internal int InitialManaAmount { get; private set; }
        internal int RemainingManaAmount { get; private set; }
        internal bool InfiniteMana { get; private set; }

        internal bool CanAfford(int cost)
        {
            return InfiniteMana || cost <= RemainingManaAmount;
        }

        internal void SpendMana(int cost)
        {
            if (!InfiniteMana)
            {
                // No lower bound is applied, so spending more than remains goes negative, e.g. 3 -
                // 5 = -2.
                RemainingManaAmount = RemainingManaAmount - cost;
            }
        }

        internal void RefundMana(int cost)
        {
            if (!InfiniteMana)
            {
                RemainingManaAmount = RemainingManaAmount + cost;
            }
        }

        internal void AddBaseMana(int manaToAdd)
        {
            // Raises both the base and the remaining amount, where ResetManaTo overwrites both,
            // and runs whatever the infinite flag is.
            InitialManaAmount = InitialManaAmount + manaToAdd;
            RemainingManaAmount = RemainingManaAmount + manaToAdd;
        }

        internal void ResetManaTo(int initialValue)
        {
            InitialManaAmount = initialValue;
            RemainingManaAmount = initialValue;
        }

        internal void SetInfiniteMana(bool setInfinite)
        {
            InfiniteMana = setInfinite;
        }
    }
}
