/*
 * Builds and maintains the client-side picture of a player from PlayerProto messages.
 * CreateWithProto fills a new instance from a full proto, copying optional numeric fields only
 * when they carry a value. UpdateWithProto applies a delta proto to an existing instance: scalar
 * fields change only when present, and the hero, team, world-currency and ticket collections take
 * their added, removed and modified entries in that order. Hero additions and ticket amount
 * changes are also dispatched through AddValueForTagSignal to the Heroes and Tickets tags.
 * UpdateWithProto relies on WorldCurrencies and Tickets being non-null, which CreateWithProto
 * ensures by always creating both dictionaries.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Elroria.Riftworlds.Protobuf.Data.Currencies;
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Gacha.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.NotificationTags.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NotificationTags.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Player.VOs
{
    /// <summary>
    /// Every setter is private or internal, so values change only through the proto methods here or
    /// through internal code of the same assembly.
    /// </summary>
    public class PlayerVO
    {
        public long Id
        {
            get;
            private set;
        }

        public string Name
        {
            get;
            private set;
        }

        public int Level
        {
            get;
            private set;
        }

        public int Xp
        {
            get;
            private set;
        }

        public bool TutorialFinished
        {
            get;
            private set;
        }

        /// <summary>
        /// Neither CreateWithProto nor UpdateWithProto sets this, so it stays false until it is
        /// assigned through its internal setter.
        /// </summary>
        public bool RatingIsAllowed
        {
            get;
            internal set;
        }

        /// <summary>
        /// Left at its default when the proto carries no StageInfo, both on creation and on update.
        /// </summary>
        public Com.Elroria.Riftworlds.Protobuf.Data.Gamedata.StageInfos StageInfo
        {
            get;
            internal set;
        }

        public int CurrencyHard
        {
            get;
            private set;
        }

        public int CurrencySoft
        {
            get;
            private set;
        }

        /// <summary>
        /// Null until a proto carries PvE energy; each later energy proto replaces the whole VO
        /// with a new instance instead of updating it in place, and PvpEnergyVO behaves the same
        /// way.
        /// </summary>
        public EnergyVO PveEnergyVO
        {
            get;
            private set;
        }

        public EnergyVO PvpEnergyVO
        {
            get;
            private set;
        }

        /// <summary>
        /// Null means no limit has been received. Creation copies the proto value even when it is
        /// null, but an update overwrites it only when the delta has a value, so a delta without a
        /// limit keeps the old one.
        /// </summary>
        public int? HeroCollectionLimit
        {
            get;
            internal set;
        }

        /// <summary>
        /// Keyed by ticket ConfigId, so there is one entry per ticket type.
        /// </summary>
        public Dictionary<int, TicketVO> Tickets
        {
            get;
            internal set;
        }

        /// <summary>
        /// Keyed by World, so there is at most one currency entry per world.
        /// </summary>
        public Dictionary<Com.Elroria.Riftworlds.Protobuf.Data.Gamedata.Worlds, WorldCurrencyVO> WorldCurrencies
        {
            get;
            internal set;
        }

        public InternalList<long> HeroIds
        {
            get;
            private set;
        }

        public InternalList<int> TeamIds
        {
            get;
            private set;
        }

        /// <summary>
        /// Id, Name and TutorialFinished are copied unconditionally, while Level, Xp and both
        /// currencies keep their default of 0 when the proto leaves them unset; for example, a
        /// proto without Xp yields Xp 0.
        /// </summary>
        internal static PlayerVO CreateWithProto(PlayerProto playerProto)
        {
            PlayerVO playerVO = new PlayerVO();
            playerVO.Id = playerProto.PlayerId;
            playerVO.Name = playerProto.Name;
            int i;
            WorldCurrencyProto worldCurrency;
            int j;
            TicketProto ticket;
            if (playerProto.Level.HasValue)
            {
                playerVO.Level = playerProto.Level.Value;
            }
            if (playerProto.Xp.HasValue)
            {
                playerVO.Xp = playerProto.Xp.Value;
            }
            if (playerProto.StageInfo.HasValue)
            {
                playerVO.StageInfo = playerProto.StageInfo.Value;
            }
            playerVO.TutorialFinished = playerProto.TutorialFinished;
            if (playerProto.CurrencyHard.HasValue)
            {
                playerVO.CurrencyHard = playerProto.CurrencyHard.Value;
            }
            if (playerProto.CurrencySoft.HasValue)
            {
                playerVO.CurrencySoft = playerProto.CurrencySoft.Value;
            }
            playerVO.HeroCollectionLimit = playerProto.HeroCollectionLimit;
            if (!playerProto.HeroIds.IsNullOrEmpty())
            {
                // HeroIds and TeamIds stay null when the server sends none, until UpdateWithProto
                // adds the first entry.
                playerVO.HeroIds = new InternalList<long>(playerProto.HeroIds);
            }
            if (!playerProto.TeamIds.IsNullOrEmpty())
            {
                playerVO.TeamIds = new InternalList<int>(playerProto.TeamIds);
            }
            // Created even when the proto list is empty, so UpdateWithProto can add to it without
            // a null check.
            playerVO.WorldCurrencies = new Dictionary<Com.Elroria.Riftworlds.Protobuf.Data.Gamedata.Worlds, WorldCurrencyVO>();
            if (!playerProto.WorldCurrencies.IsNullOrEmpty())
            {
                for (i = 0; i < playerProto.WorldCurrencies.Count; i++)
                {
                    worldCurrency = playerProto.WorldCurrencies[i];
                    // Dictionary.Add throws ArgumentException if the proto lists the same World
                    // twice.
                    playerVO.WorldCurrencies.Add(worldCurrency.World, WorldCurrencyVO.CreateWithProto(worldCurrency));
                }
            }
            if (playerProto.PveEnergy != null)
            {
                Log.Info(LogCategory.Gameplay, 1, "PvE energy create arrived: " + playerProto.PveEnergy);
                playerVO.PveEnergyVO = EnergyVO.CreateWithProto(playerProto.PveEnergy);
            }
            if (playerProto.PvpEnergy != null)
            {
                Log.Info(LogCategory.Gameplay, 1, "PvP energy create arrived: " + playerProto.PvpEnergy);
                playerVO.PvpEnergyVO = EnergyVO.CreateWithProto(playerProto.PvpEnergy);
            }
            playerVO.HeroCollectionLimit = playerProto.HeroCollectionLimit;
            // Always created, like WorldCurrencies, so TotalAmountOfTicketsAvailable and the
            // ticket delta handling find a dictionary.
            playerVO.Tickets = new Dictionary<int, TicketVO>();
            if (!playerProto.Tickets.IsNullOrEmpty())
            {
                for (j = 0; j < playerProto.Tickets.Count; j++)
                {
                    ticket = playerProto.Tickets[j];
                    // A ConfigId repeated in the proto list makes Dictionary.Add throw
                    // ArgumentException.
                    playerVO.Tickets.Add(ticket.ConfigId, TicketVO.CreateWithProto(ticket));
                }
            }
            return playerVO;
        }

        /// <summary>
        /// Applies a delta, so fields absent from the proto keep their current value.
        /// TutorialFinished is the exception: it is assigned without a presence check on every
        /// update.
        /// </summary>
        internal void UpdateWithProto(PlayerProto proto)
        {
            int i;
            WorldCurrencyVO addedWorldCurrency;
            WorldCurrencyProto removedWorldCurrency;
            WorldCurrencyProto worldCurrencyProto;
            WorldCurrencyVO oldVO;
            TicketProto addedTicket;
            TicketVO ticketVO;
            TicketProto modifiedTicket;
            TicketVO oldTicketVO;
            if (proto.StageInfo.HasValue)
            {
                StageInfo = proto.StageInfo.Value;
            }
            // A null Name means the name is unchanged, so a delta cannot clear the name.
            if (proto.Name != null)
            {
                Name = proto.Name;
            }
            TutorialFinished = proto.TutorialFinished;
            if (proto.Xp.HasValue)
            {
                Xp = proto.Xp.Value;
            }
            if (proto.Level.HasValue)
            {
                Level = proto.Level.Value;
            }
            if (proto.HeroCollectionLimit.HasValue)
            {
                HeroCollectionLimit = proto.HeroCollectionLimit;
            }
            if (proto.CurrencyHard.HasValue)
            {
                CurrencyHard = proto.CurrencyHard.Value;
            }
            if (proto.CurrencySoft.HasValue)
            {
                CurrencySoft = proto.CurrencySoft.Value;
            }
            if (proto.PveEnergy != null)
            {
                Log.Info(LogCategory.Gameplay, 1, "PvE energy update arrived: " + proto.PveEnergy);
                PveEnergyVO = EnergyVO.CreateWithProto(proto.PveEnergy);
            }
            if (proto.PvpEnergy != null)
            {
                Log.Info(LogCategory.Gameplay, 1, "PvP energy update arrived: " + proto.PvpEnergy);
                PvpEnergyVO = EnergyVO.CreateWithProto(proto.PvpEnergy);
            }
            i = 0;
            // Additions run before removals, so an id listed in both lists of one delta is added
            // first and then passed to Remove.
            if (!proto.HeroIdsAdded.IsNullOrEmpty())
            {
                if (HeroIds == null)
                {
                    HeroIds = new InternalList<long>();
                }
                for (i = 0; i < proto.HeroIdsAdded.Count; i++)
                {
                    HeroIds.Add(proto.HeroIdsAdded[i]);
                    // Each added hero raises the Heroes tag by one, whether or not the id was
                    // already in the list.
                    SignalRegistry<int, int>.Get<AddValueForTagSignal>().Dispatch((int)Tags.Heroes, 1);
                }
            }
            // Hero removals dispatch no signal, so the Heroes tag is not lowered here.
            if (!proto.HeroIdsRemoved.IsNullOrEmpty())
            {
                for (i = 0; i < proto.HeroIdsRemoved.Count; i++)
                {
                    HeroIds.Remove(proto.HeroIdsRemoved[i]);
                }
            }
            if (!proto.TeamIdsAdded.IsNullOrEmpty())
            {
                if (TeamIds == null)
                {
                    TeamIds = new InternalList<int>();
                }
                for (i = 0; i < proto.TeamIdsAdded.Count; i++)
                {
                    TeamIds.Add(proto.TeamIdsAdded[i]);
                }
            }
            if (!proto.TeamIdsRemoved.IsNullOrEmpty())
            {
                for (i = 0; i < proto.TeamIdsRemoved.Count; i++)
                {
                    TeamIds.Remove(proto.TeamIdsRemoved[i]);
                }
            }
            // Unlike TicketsAdded, a world that is already present is not tolerated here:
            // Dictionary.Add throws ArgumentException.
            if (!proto.WorldCurrenciesAdded.IsNullOrEmpty())
            {
                for (i = 0; i < proto.WorldCurrenciesAdded.Count; i++)
                {
                    addedWorldCurrency = WorldCurrencyVO.CreateWithProto(proto.WorldCurrenciesAdded[i]);
                    WorldCurrencies.Add(addedWorldCurrency.World, addedWorldCurrency);
                }
            }
            if (!proto.WorldCurrenciesRemoved.IsNullOrEmpty())
            {
                for (i = 0; i < proto.WorldCurrenciesRemoved.Count; i++)
                {
                    removedWorldCurrency = proto.WorldCurrenciesRemoved[i];
                    WorldCurrencies.Remove(removedWorldCurrency.World);
                }
            }
            // A modification for a world that is not in the dictionary is skipped and does not
            // create an entry.
            if (!proto.WorldCurrenciesModifed.IsNullOrEmpty())
            {
                for (i = 0; i < proto.WorldCurrenciesModifed.Count; i++)
                {
                    worldCurrencyProto = proto.WorldCurrenciesModifed[i];
                    if (WorldCurrencies.TryGetValue(worldCurrencyProto.World, out oldVO))
                    {
                        oldVO.UpdateWithProto(worldCurrencyProto);
                    }
                }
            }
            if (!proto.TicketsAdded.IsNullOrEmpty())
            {
                for (i = 0; i < proto.TicketsAdded.Count; i++)
                {
                    addedTicket = proto.TicketsAdded[i];
                    ticketVO = null;
                    // If the ConfigId is already present, the type is not added a second time; the
                    // stored VO is updated from the incoming proto instead.
                    if (!Tickets.TryGetValue(addedTicket.ConfigId, out ticketVO))
                    {
                        ticketVO = TicketVO.CreateWithProto(addedTicket);
                        Tickets.Add(ticketVO.ConfigId, ticketVO);
                        // The Tickets tag tracks ticket amounts, so a brand new type adds its
                        // whole amount.
                        SignalRegistry<int, int>.Get<AddValueForTagSignal>().Dispatch((int)Tags.Tickets, ticketVO.Amount);
                    }
                    else
                    {
                        // The tag moves by the difference between the incoming and stored amounts,
                        // which must be taken before UpdateWithProto. For example, stored 3 and
                        // incoming 5 dispatch +2, while incoming 1 dispatches -2.
                        SignalRegistry<int, int>.Get<AddValueForTagSignal>().Dispatch((int)Tags.Tickets, addedTicket.Amount - ticketVO.Amount);
                        Log.Warning(LogCategory.Gameplay, 3, "Updating Tickets: got new ticket type with id " + addedTicket.ConfigId + " in TicketsAdded container, probably a backend error, adding a new type!");
                        ticketVO.UpdateWithProto(addedTicket);
                    }
                }
            }
            if (!proto.TicketsRemoved.IsNullOrEmpty())
            {
                for (i = 0; i < proto.TicketsRemoved.Count; i++)
                {
                    // Removing a ticket type does not lower the Tickets tag, unlike the
                    // additions and modifications above.
                    Tickets.Remove(proto.TicketsRemoved[i].ConfigId);
                }
            }
            // An unknown ConfigId is skipped with no signal. For a known one, the signed
            // difference is dispatched before the VO takes the new amount; for example, 4 held and
            // 1 received sends -3.
            if (!proto.TicketsModified.IsNullOrEmpty())
            {
                for (i = 0; i < proto.TicketsModified.Count; i++)
                {
                    modifiedTicket = proto.TicketsModified[i];
                    if (Tickets.TryGetValue(modifiedTicket.ConfigId, out oldTicketVO))
                    {
                        SignalRegistry<int, int>.Get<AddValueForTagSignal>().Dispatch((int)Tags.Tickets, modifiedTicket.Amount - oldTicketVO.Amount);
                        oldTicketVO.UpdateWithProto(modifiedTicket);
                    }
                }
            }
        }

        /// <summary>
        /// Sums Amount over every ticket type; for example, types holding 2 and 3 give 5. Returns 0
        /// when Tickets is null or empty.
        /// </summary>
        public int TotalAmountOfTicketsAvailable()
        {
            if (Tickets.IsNullOrEmpty())
            {
                return 0;
            }
            int totalAmount = 0;
            foreach (KeyValuePair<int, TicketVO> ticket in Tickets)
            {
                totalAmount += ticket.Value.Amount;
            }
            return totalAmount;
        }

        public override string ToString()
        {
            // Leaves out energy, hero and team ids, tutorial and stage state. Calls ToStringCustom
            // on WorldCurrencies and Tickets, which CreateWithProto always sets.
            return string.Concat("Id: ", this.Id, " Name: ", this.Name, " Level: ", this.Level, " Xp: ", this.Xp, " HC: ", this.CurrencyHard, " SC: ", this.CurrencySoft, " World Currencies ", this.WorldCurrencies.ToStringCustom(), " Hero Collection Limit: ", this.HeroCollectionLimit, " Tickets: ", this.Tickets.ToStringCustom());
        }
    }
}
