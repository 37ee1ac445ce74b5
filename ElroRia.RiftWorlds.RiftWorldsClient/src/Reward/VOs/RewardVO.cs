/*
 * Holds one reward's currency amounts, energy amounts, tickets, runes, chests and hero, built from
 * protobuf reward messages. CreateWithProto starts from a zeroed reward and applies
 * UpdateWithProto. That method adds numbers onto the current values and appends collection items,
 * so repeated calls merge several protos into one reward. Tickets with the same config id are
 * merged by amount, while runes and chests are always appended. ToList turns the accumulated state
 * into reward entities in a fixed order, skipping amounts that are not positive and a hero that
 * fails validation.
 */
using System.Collections.Generic;
using Com.Elroria.Riftworlds.Protobuf.Data.Currencies;
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using Com.Elroria.Riftworlds.Protobuf.Data.Hero;
using Com.Elroria.Riftworlds.Protobuf.Item;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Entities;
using ElroRia.RiftWorlds.RiftWorldsClient.General.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Gacha.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Entity.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Entity.impl;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.VOs;
using HeroProto = Com.Elroria.Riftworlds.Protobuf.Data.Entities.HeroProto;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs
{
    public class RewardVO : IRewardEntitiesContainer
    {
        // --- static ---

        public static readonly RewardVO Empty = new RewardVO();

        // --- public ---

        public int SoftCurrency { get; internal set; }

        public int HardCurrency { get; internal set; }

        public int PlayEnergyPvE { get; internal set; }

        public int PlayEnergyPvP { get; internal set; }

        /// <summary>
        /// When the list is filled only through UpdateWithProto, it holds at most one entry per
        /// ticket config id, because AddTickets merges amounts.
        /// </summary>
        public IList<TicketVO> Tickets { get; private set; }

        public IList<RuneSystem.VOs.RuneVO> Runes { get; private set; }

        public IList<ChestEntity> Chests { get; private set; }

        /// <summary>
        /// Starts as a placeholder with config id and star level -1. It is replaced only when a
        /// proto carries both hero fields.
        /// </summary>
        public HeroRewardVO Hero { get; private set; }

        /// <summary>
        /// Starts with zero amounts and empty lists, so later merges can add to them and append
        /// without null checks.
        /// </summary>
        internal RewardVO()
        {
            SoftCurrency    = 0;
            HardCurrency    = 0;
            PlayEnergyPvE  = 0;
            PlayEnergyPvP   = 0;
            Tickets         = new List<TicketVO>();
            Chests          = new List<ChestEntity>();
            Runes           = new List<RuneSystem.VOs.RuneVO>();
            Hero = new HeroRewardVO(-1, -1);
        }

        /// <summary>
        /// Because it starts from a zeroed reward, the result holds exactly the proto's values,
        /// with its tickets already merged by config id.
        /// </summary>
        internal static RewardVO CreateWithProto(RewardProto rewardProto)
        {
            var result = new RewardVO();
            result.UpdateWithProto(rewardProto);
            return result;
        }

        /// <summary>
        /// Numeric fields add rather than assign. For example, SoftCurrency 50 merged with a proto
        /// carrying 30 gives 80. A null field leaves its value unchanged.
        /// </summary>
        internal void UpdateWithProto(RewardProto rewardProto)
        {
            if (rewardProto.SoftCurrency != null)
                SoftCurrency = SoftCurrency + (int)rewardProto.SoftCurrency;

            if (rewardProto.HardCurrency != null)
                HardCurrency = HardCurrency + (int)rewardProto.HardCurrency;

            if (rewardProto.PlayEnergyPvE != null)
                PlayEnergyPvE = PlayEnergyPvE + (int) rewardProto.PlayEnergyPvE;

            if (rewardProto.PlayEnergyPvP != null)
                PlayEnergyPvP = PlayEnergyPvP + (int) rewardProto.PlayEnergyPvP;

            if (rewardProto.Tickets != null)
            {
                var ticketCount = rewardProto.Tickets.Count;
                for (int i = 0; i < ticketCount; i++)
                    AddTickets(rewardProto.Tickets[i]);
            }

            if (rewardProto.Runes != null)
            {
                var runeCount = rewardProto.Runes.Count;
                for (int i = 0; i < runeCount; i++)
                    Runes.Add(RuneSystem.VOs.RuneVO.CreateWithProto(rewardProto.Runes[i]));
            }
            if (rewardProto.Chests != null)
            {
                var chestCount = rewardProto.Chests.Count;
                for (int i = 0; i < chestCount; i++)
                    Chests.Add(new ChestEntity(ProtobasedVO<ChestProto>.CreateWithProto<ChestSystem.VOs.ChestVO>(rewardProto.Chests[i])));
            }

            // A proto needs both values to take effect, and one without the other leaves Hero
            // unchanged. The hero is replaced, not accumulated, so the last proto with both values
            // wins.
            if (rewardProto.HeroConfigId != null && rewardProto.HeroStarLevel != null)
            {
                Hero = new HeroRewardVO((int) rewardProto.HeroConfigId, (int) rewardProto.HeroStarLevel);
            }
        }

        /// <summary>
        /// Searches the list linearly for the same config id and adds to the matching ticket's
        /// amount in place. Example: the list holds id 3 with amount 2, and a proto with id 3 and
        /// amount 5 leaves one entry with amount 7. Only an unseen id adds a new TicketVO.
        /// </summary>
        private void AddTickets(TicketProto ticketProto)
        {
            for (int i = 0; i < Tickets.Count; i++)
            {
                TicketVO ticket = Tickets[i];
                if (ticket.ConfigId == ticketProto.ConfigId)
                {
                    ticket.Amount += ticketProto.Amount;
                    return;
                }
            }

            Tickets.Add(TicketVO.CreateWithProto(ticketProto));
        }

        /// <summary>
        /// Chests and Hero are left out. Tickets and Runes are appended through the lists' own
        /// ToString.
        /// </summary>
        public override string ToString()
        {
            return "SoftCurrency: " + SoftCurrency + " HardCurrency: " + HardCurrency + " PlayEnergyPvE: " + PlayEnergyPvE + " PlayEnergyPvP: " + PlayEnergyPvP + " Tickets: " +
                   Tickets + " Runes: " + Runes;
        }

        /// <summary>
        /// Order is soft currency, hard currency, PvE energy, PvP energy, tickets, chests, runes
        /// and then the hero. Example: soft 0, hard 10 and one ticket give [HC entity, ticket
        /// entity]. A freshly constructed reward yields an empty list.
        /// </summary>
        public IList<ABaseRewardEntity> ToList()
        {
            IList<ABaseRewardEntity> list = new List<ABaseRewardEntity>();
            if (SoftCurrency > 0)
            {
                ABaseRewardEntity scRewardEntity = new SCRewardEntity(this.SoftCurrency);
                list.Add(scRewardEntity);
            }
            if (HardCurrency > 0)
            {
                ABaseRewardEntity hcRewardEntity = new HCRewardEntity(this.HardCurrency);
                list.Add(hcRewardEntity);
            }
            if (PlayEnergyPvE > 0)
            {
                ABaseRewardEntity pveRewardEntity = new PvEEnergyRewardEntity(this.PlayEnergyPvE);
                list.Add(pveRewardEntity);
            }
            if (PlayEnergyPvP > 0)
            {
                ABaseRewardEntity pvpRewardEntity = new PvPEnergyRewardEntity(this.PlayEnergyPvP);
                list.Add(pvpRewardEntity);
            }
            for (int i = 0; i < Tickets.Count; i++)
            {
                ABaseRewardEntity ticketRewardEntity = new TicketRewardEntity(this.Tickets[i]);
                list.Add(ticketRewardEntity);
            }
            for (int i = 0; i < Chests.Count; i++)
            {
                ABaseRewardEntity chestRewardEntity = new ChestRewardEntity(this.Chests[i]);
                list.Add(chestRewardEntity);
            }
            for (int i = 0; i < Runes.Count; i++)
            {
                ABaseRewardEntity runeRewardEntity = new RuneRewardEntity(this.Runes[i]);
                list.Add(runeRewardEntity);
            }

            if (Hero != null)
            {
                // The constructor's placeholder hero goes through IsValid as well, and only a hero
                // that passes is listed.
                if (Hero.IsValid())
                {
                    ABaseRewardEntity heroRewardEntity = new HeroRewardEntity(this.Hero);
                    list.Add(heroRewardEntity);
                }
            }

            return list;
        }
    }
}
