 
/*
 * Pairs a Reward with a flag that decides whether its row shows an action button, and maps the
 * reward type to the localization key for that button's label.
 */
using UnityEngine;
using UnityEngine.UI;
 
namespace ElroRia.RiftWorlds.Assets.Scripts.MetaLoop.ResultScreen
{
  public class RewardListItem
  {
    public Reward RewardItem;
    public bool ShowActionButton;

    /// <summary>
    /// Builds the Reward from its parts, for callers that have no Reward instance.
    /// </summary>
    public RewardListItem(RewardTypes rewardType, int amount, int itemId, bool showActionButton):
      this(new Reward(rewardType, amount, itemId), showActionButton)
    {}

    public RewardListItem(Reward rewardItem, bool showActionButton)
    {
      RewardItem = rewardItem;
      ShowActionButton = showActionButton;
    }

    /// <summary>
    /// Returns a localization key, not display text. Types without a button, such as currencies and
    /// XP, give an empty string.
    /// </summary>
    public string ButtonText()
    {
      switch(RewardItem.RewardType)
      {
        case RewardTypes.Ticket:
          return "reward_button_summon";
        case RewardTypes.Rune:
          return "runes_button_sell";
        case RewardTypes.Revive:
          return "reward_button_revive";
        case RewardTypes.Improve:
          return "reward_button_improve";
        case RewardTypes.BuyXp:
          return "reward_button_buyxp";
        default:
          return string.Empty;
      }
    }
  }
}
