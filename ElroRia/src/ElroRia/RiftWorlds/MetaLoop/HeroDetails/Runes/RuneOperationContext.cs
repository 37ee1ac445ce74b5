/*
 * Carries the hero id, rune id and operation to a window. The longer constructor chains to the
 * short one and adds a cost and a battle id; with the short constructor, Cost and PvEBattleId keep
 * their default values.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;

namespace ElroRia.RiftWorlds.MetaLoop.HeroDetails.Runes
{
    /// <summary>
    /// Tells the confirmation popup what to do with which rune, and at what cost.
    /// </summary>
    public class RuneOperationContext : TransitionContext
    {
        public long HeroId { get; private set; }
        public int RuneId { get; private set; }
        public RuneOperationType Operation { get; private set; }
        public CostVO Cost { get; private set; }
        public int PvEBattleId { get; private set; }

        public RuneOperationContext(long heroId, int runeId, RuneOperationType operation)
        {
            HeroId = heroId;
            RuneId = runeId;
            Operation = operation;
        }

        /// <summary>
        /// Chaining means both constructors set the three shared values the same way.
        /// </summary>
        public RuneOperationContext(long heroId, int runeId, RuneOperationType operation, CostVO cost, int pveBattleId)
            : this(heroId, runeId, operation)
        {
            Cost = cost;
            PvEBattleId = pveBattleId;
        }
    }
}
