/*
 * Turns reward configuration and reward value objects into Reward instances and RewardListItem
 * rows for the result screen. Reward ids are looked up through the RewardConfigurationService from
 * ServiceRegistry, and each of their possible-reward entries is mapped by
 * GetRewardByPossibleReward. A RewardVO is expanded field by field instead. A row's action button
 * is on only when the caller's flag and IsRewardActionEnabled are both true. Rune entries get a
 * RuneVO built from the rune drop config for their item id.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;
using ProtoRewardTypes = Com.Elroria.Riftworlds.Protobuf.Data.Rewarddata.RewardTypes;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.VOs;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.VOs;

namespace ElroRia.RiftWorlds.Assets.Scripts.MetaLoop.ResultScreen
{
  public static class RewardHelper
  {
    public static Reward GetRewardByPossibleReward( PossibleRewardConfigurationVO possibleReward )
    {
         // A missing entry yields a fallback of one soft currency, not null, and logs a warning.
         if ( possibleReward == null )
        {
            Log.Warning(LogCategory.GameLogic, "No possiblereward, return default");
            return new Reward(RewardTypes.SoftCurrency, 1);
        }

        // Each config type maps to the matching client type, and the amount is the entry's Min. An
        // entry with Min 5 and Max 20 shows 5. Only Ticket and Rune also carry the item id.
        switch ( possibleReward.RewardType )
        {
            case ProtoRewardTypes.SoftCurrency:
                return new Reward( RewardTypes.SoftCurrency, possibleReward.Min );
            case ProtoRewardTypes.HardCurrency:
                return new Reward( RewardTypes.HardCurrency, possibleReward.Min );
            case ProtoRewardTypes.PvEEnergy:
                return new Reward( RewardTypes.PlayEnergyPvE, possibleReward.Min );
            case ProtoRewardTypes.PvPEnergy:
                return new Reward( RewardTypes.PlayEnergyPvP, possibleReward.Min );
            case ProtoRewardTypes.Ticket:
                return new Reward( RewardTypes.Ticket, possibleReward.Min, possibleReward.ItemId );
            case ProtoRewardTypes.Rune:
                return CreateRunePossibleReward( possibleReward );
            case ProtoRewardTypes.HeroXpGain:
                return new Reward( RewardTypes.HeroXpGain, possibleReward.Min );
            case ProtoRewardTypes.PlayerXpGain:
                return new Reward( RewardTypes.PlayerXpGain, possibleReward.Min );
            // A null here is still wrapped into a list entry by CreateRewardItemsListFromIds, with
            // its action disabled.
            default:
                return null;
        }       
    }
    
    /// <summary>
    /// Scans the ids in order and returns the Max of the first HeroXpGain entry it finds, so any
    /// later XP entries are ignored. Unlike GetRewardByPossibleReward, this reads Max rather than
    /// Min. It returns 0 when the array is empty or has no XP entry.
    /// </summary>
    public static int GetXpGainFromRewardIds(int[] rewardIds)
    {
        for ( int i = 0; i < rewardIds.Length; i++ )
        {      
          RewardConfigurationVO rewardData = ServiceRegistry.Get<RewardConfigurationService>().
              GetRewardById( rewardIds[i] );

            PossibleRewardConfigurationVO[] possibleRewards = rewardData.PossibleRewards;
            for(int j=0; j < possibleRewards.Length; j++)
            {
                if( possibleRewards[j].RewardType == ProtoRewardTypes.HeroXpGain)
                {
                    return possibleRewards[j].Max;
                }
            }
        }      
        return 0;
    }

    /// <summary>
    /// Adds one row per possible reward, in id order and then in config order, so two ids with 3
    /// and 2 entries give 5 rows. Unmapped types still add a row, holding a null reward.
    /// </summary>
    public static List<RewardListItem> CreateRewardItemsListFromIds( int[] rewardIds, bool enableAction )
    {
      List<RewardListItem> rewardList = new List<RewardListItem>();
      for ( int i = 0; i < rewardIds.Length; i++ )
      {      
        RewardConfigurationVO rewardData = ServiceRegistry.Get<RewardConfigurationService>().
            GetRewardById( rewardIds[i] );
        PossibleRewardConfigurationVO[] possibleRewards = rewardData.PossibleRewards;
        
        for(int j=0;j<possibleRewards.Length;j++) 
        {
            Reward possibleReward = GetRewardByPossibleReward(possibleRewards[j]);
            // The null check comes before IsRewardActionEnabled because that method reads
            // reward.RewardType.
            RewardListItem newRewardEntry = new RewardListItem( possibleReward, enableAction && possibleReward != null && IsRewardActionEnabled(possibleReward));
            rewardList.Add( newRewardEntry );
        }
      }
      return rewardList;
    }

    /// <summary>
    /// A null VO gives an empty list. The rewards here need no null check because
    /// CreateRewardsListFromVO adds no null entries.
    /// </summary>
    public static List<RewardListItem> CreateRewardItemsListFromVO( RewardVO rewardVo, bool enableAction )
    {
      List<RewardListItem> rewardList = new List<RewardListItem>();

      if( rewardVo != null)
      {
        List<Reward> rewards = CreateRewardsListFromVO( rewardVo );

        for ( int j = 0; j < rewards.Count; j++ )
        {
            Reward possibleReward = rewards[ j ];
            rewardList.Add( new RewardListItem( possibleReward, enableAction && IsRewardActionEnabled( possibleReward ) ) );
        }
      }
    
      return rewardList;
    }

    /// <summary>
    /// The output order is fixed: soft currency, hard currency, PvE energy, PvP energy, then each
    /// ticket, then each rune. Currency and energy values that are zero or negative add nothing.
    /// </summary>
    private static List<Reward> CreateRewardsListFromVO( RewardVO rewardVo )
    {
        List<Reward> result = new List<Reward>();

        if ( rewardVo != null )
        {
            if ( rewardVo.SoftCurrency != 0 )
            {
                if ( rewardVo.SoftCurrency > 0 )
                {
                    result.Add( new Reward( RewardTypes.SoftCurrency, rewardVo.SoftCurrency ) );
                }
            }

            if ( rewardVo.HardCurrency != 0 )
            {
                if ( rewardVo.HardCurrency > 0 )
                {
                    result.Add( new Reward( RewardTypes.HardCurrency, rewardVo.HardCurrency ) );
                }
            }

            if ( rewardVo.PlayEnergyPvE != 0 )
            {
                if ( rewardVo.PlayEnergyPvE > 0 )
                {
                    result.Add( new Reward( RewardTypes.PlayEnergyPvE, rewardVo.PlayEnergyPvE ) );
                }
            }

            if ( rewardVo.PlayEnergyPvP != 0 )
            {
                if ( rewardVo.PlayEnergyPvP > 0 )
                {
                    result.Add( new Reward( RewardTypes.PlayEnergyPvP, rewardVo.PlayEnergyPvP ) );
                }
            }

            // Each ticket entry becomes its own reward with its amount and config id, and
            // duplicate config ids are not merged.
            if ( rewardVo.Tickets != null && rewardVo.Tickets.Count > 0 )
            {
                for ( int i = 0; i < rewardVo.Tickets.Count; i++ )
                {
                    result.Add( new Reward( RewardTypes.Ticket, rewardVo.Tickets[ i ].Amount, rewardVo.Tickets[ i ].ConfigId ) );
                }
            }

            if ( rewardVo.Runes != null && rewardVo.Runes.Count > 0 )
            {
                for ( int i = 0; i < rewardVo.Runes.Count; i++ )
                {
                    // Each rune becomes its own reward with amount 1 and the rune object attached,
                    // so three runes give three rows.
                    Reward r = new Reward( RewardTypes.Rune, 1 );
                    r.Rune = rewardVo.Runes[ i ];
                    result.Add( r );
                }
            }
        }

        return result;
    }       

    /// <summary>
    /// Tickets are always actionable, and runes only while the RuneSell content gate is unlocked.
    /// The gate is queried on every call. Every other type returns false.
    /// </summary>
    private static bool IsRewardActionEnabled(Reward reward)
    {
      bool result = false;
      switch(reward.RewardType)
      {
        case RewardTypes.Ticket:
          result = true;
          break;
       case RewardTypes.Rune:
          result = ServiceRegistry.Get<ContentGateService>().IsContentUnlocked(ContentGateTypes.RuneSell);
          break;
        default:
          result = false;
          break;
      } 
      return result;
    }

    /// <summary>
    /// The preview rune takes its type, set, secondary-effect amount and stars from the drop
    /// config's min-named fields for the entry's item id.
    /// </summary>
    private static Reward CreateRunePossibleReward( PossibleRewardConfigurationVO possibleReward )
    {
      Reward reward = new Reward( RewardTypes.Rune, possibleReward.Min, possibleReward.ItemId );
    
      RunesConfigurationService runesService = ServiceRegistry.Get<RunesConfigurationService>();
      RuneDropConfigVO dropConfig =
      runesService.GetRuneDropConfigForId( possibleReward.ItemId );
    
      RuneVO rune = new RuneVO( dropConfig.RuneTypeId,dropConfig.RuneSetId,
      dropConfig.SecondaryEffectMinAmount,null, dropConfig.MinStars, 0 );
	    reward.Rune = rune;
      return reward;
    }
  }
}
