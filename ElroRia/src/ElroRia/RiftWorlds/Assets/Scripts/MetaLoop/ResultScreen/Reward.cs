using ElroRia.RiftWorlds.Assets.Scripts.Helpers.Resources;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.VOs;
using UnityEngine;

namespace ElroRia.RiftWorlds.Assets.Scripts.MetaLoop.ResultScreen
{
    /// <summary>
    /// A reward as the result screens show it: its type, amount, item (ticket or rune config) and,
    /// for a rune, the rune itself.
    /// </summary>
    public class Reward
    {
        public RewardTypes RewardType { get; private set; }
        public int Amount { get; private set; }
        public int ItemId { get; private set; }
        public RuneVO Rune { get; set; }

        public Reward(RewardTypes type, int amount) : this(type, amount, 0)
        {
        }

        public Reward(RewardTypes type, int amount, int itemId)
        {
            RewardType = type;
            Amount = amount;
            ItemId = itemId;
        }

        public Sprite GetIcon()
        {
            return ResourceManager.Get<Sprite>("Rewards/" + RewardType);
        }
    }
}
