/*
 * Reward table that holds possible reward rows and turns them into reward entities.
 * GetPrimaryReward and ToList both go through CreateEntityFromPossibleReward. That method switches
 * on the reward type, builds the matching entity from the row's Min and ItemId, and links the
 * entity back to its row. A shared Empty instance with no rows and id -1 serves as a blank table.
 */
using System;
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Entities;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Gacha.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Entity.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Entity.impl;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Reward.Balancing.VOs
{
    [Serializable]
    public class RewardConfigurationVO : BaseConfigurationVO, IRewardEntitiesContainer
    {
        /// <summary>
        /// Filled from nested rows of the rewards column; it must not be null when the methods
        /// below run, since they read its Length.
        /// </summary>
        [SpreadsheetCell("rewards")]
        public PossibleRewardConfigurationVO[] PossibleRewards;

        /// <summary>
        /// Single shared instance with an empty array, so GetPrimaryReward logs a warning and
        /// returns null, and ToList returns an empty list.
        /// </summary>
        public static readonly RewardConfigurationVO Empty = new RewardConfigurationVO()
        {
            PossibleRewards = new PossibleRewardConfigurationVO[0],
            Id = -1
        };

        /// <summary>
        /// Returns the entity for the first row flagged primary. If no row is flagged, it logs a
        /// warning and falls back to the first row; with no rows it returns null. Example: rows
        /// [SC, HC primary, Rune] give the HC entity, and rows [SC, HC] give SC after a warning. A
        /// primary row of a type without a case also yields null, because the search stops at that
        /// row.
        /// </summary>
        public ABaseRewardEntity GetPrimaryReward()
        {
            for (int i = 0; i < PossibleRewards.Length; i++)
            {
                PossibleRewardConfigurationVO reward = PossibleRewards[i];
                if (reward.IsPrimary)
                {
                    return CreateEntityFromPossibleReward(reward);
                }
            }
            Log.Warning(LogCategory.System, 1, "No primary reward defined");

            //fallback, return the first entry
            if (PossibleRewards.Length > 0)
            {
                return CreateEntityFromPossibleReward(PossibleRewards[0]);
            }

            return null;
        }

        /// <summary>
        /// Builds a new list in row order and skips rows whose type has no case below, so the list
        /// can be shorter than PossibleRewards.
        /// </summary>
        public IList<ABaseRewardEntity> ToList()
        {
            IList<ABaseRewardEntity> entities = new List<ABaseRewardEntity>();
            for (int i = 0; i < PossibleRewards.Length; i++)
            {
                PossibleRewardConfigurationVO possibleReward = PossibleRewards[i];
                ABaseRewardEntity createdEntity = CreateEntityFromPossibleReward(possibleReward);
                if (createdEntity != null)
                {
                    entities.Add(createdEntity);
                }
            }
            return entities;
        }

        /// <summary>
        /// Maps one row to an entity by reward type. The amount is always Min, not a value between
        /// Min and Max, and Probability is not used. A type without a case leaves the entity null.
        /// </summary>
        private ABaseRewardEntity CreateEntityFromPossibleReward(PossibleRewardConfigurationVO possibleReward)
        {
            ABaseRewardEntity entity = null;
            switch (possibleReward.RewardType)
            {
                case Com.Elroria.Riftworlds.Protobuf.Data.Rewarddata.RewardTypes.SoftCurrency:
                    entity = new SCRewardEntity(possibleReward.Min);
                    break;
                case Com.Elroria.Riftworlds.Protobuf.Data.Rewarddata.RewardTypes.HardCurrency:
                    entity = new HCRewardEntity(possibleReward.Min);
                    break;
                case Com.Elroria.Riftworlds.Protobuf.Data.Rewarddata.RewardTypes.PvEEnergy:
                    entity = new PvEEnergyRewardEntity(possibleReward.Min);
                    break;
                case Com.Elroria.Riftworlds.Protobuf.Data.Rewarddata.RewardTypes.PvPEnergy:
                    entity = new PvPEnergyRewardEntity(possibleReward.Min);
                    break;
                case Com.Elroria.Riftworlds.Protobuf.Data.Rewarddata.RewardTypes.Ticket:
                    //we use Min becuae we want a specific amount of this ticket
                    TicketVO ticketVo = new TicketVO() { Amount = possibleReward.Min, ConfigId = possibleReward.ItemId };
                    entity = new TicketRewardEntity(ticketVo);
                    break;
                case Com.Elroria.Riftworlds.Protobuf.Data.Rewarddata.RewardTypes.Rune:
                    // For Rune rows, ItemId is a rune drop config id. The rune takes the drop's
                    // type, set, secondary effect minimum and minimum stars, with a null effect
                    // and 0 as its last argument.
                    RunesConfigurationService configService = ServiceRegistry.Get<RunesConfigurationService>();
                    RuneDropConfigVO drop = configService.GetRuneDropConfigForId(possibleReward.ItemId);
                    RuneVO runeVo = new RuneVO(drop.RuneTypeId, drop.RuneSetId, drop.SecondaryEffectMinAmount, (RuneEffectVO)null, drop.MinStars, 0);
                    entity = new RuneRewardEntity(runeVo);
                    break;
                case Com.Elroria.Riftworlds.Protobuf.Data.Rewarddata.RewardTypes.Hero:
                    // For Hero rows, ItemId is the hero id and Min is the second constructor
                    // value.
                    HeroRewardVO heroVo = new HeroRewardVO(possibleReward.ItemId, possibleReward.Min);
                    entity = new HeroRewardEntity(heroVo);
                    break;
                case Com.Elroria.Riftworlds.Protobuf.Data.Rewarddata.RewardTypes.Chest:
                    // For Chest rows, a new chest is created from ItemId in the Locked state and
                    // wrapped in a chest entity.
                    ChestVO chestVo = new ChestVO(possibleReward.ItemId, ChestStates.Locked);
                    ChestEntity chestEntity = new ChestEntity(chestVo);
                    entity = new ChestRewardEntity(chestEntity);
                    break;
            }
            if (entity != null)
            {
                // Keeps a back-reference to the source row, so fields not copied into the entity,
                // such as Probability or Max, stay reachable.
                entity.PossibleRewardConfiguration = possibleReward;
            }
            return entity;
        }
    }
}
