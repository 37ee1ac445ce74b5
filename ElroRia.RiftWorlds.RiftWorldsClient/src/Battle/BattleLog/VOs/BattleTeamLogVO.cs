using System.Collections.Generic;
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.BattleLog.VOs
{
    /// <summary>
    /// Holds all battle logs of the heroes of a specific team for a given battle.
    /// </summary>
    internal class BattleTeamLogVO
    {
        internal readonly Teams Team;
    
        /// <summary>
        /// Keyed by hero id, so a team holds at most one log per hero.
        /// </summary>
        private readonly Dictionary<long, BattleHeroLogVO> heroLogs;

        internal BattleTeamLogVO(Teams team)
        {
            Team = team;
            heroLogs = new Dictionary<long, BattleHeroLogVO>();
        }
        
        /// <summary>
        /// Adds or updates a hero battle log.
        /// </summary>
        internal void AddOrUpdateHeroLog(BattleHeroLogVO heroLog)
        {
            // A second log for a known hero is merged into the stored instance and not stored
            // itself, so references to the first log stay current.
            if (heroLogs.TryGetValue(heroLog.HeroId, out var currentHeroLog))
            {
                currentHeroLog.Update(heroLog);
                return;
            }

            heroLogs.Add(heroLog.HeroId, heroLog);
        }

        /// <summary>
        /// Removes a hero battle log.
        /// </summary>
        internal void RemoveHeroLog(long heroId)
        {
            heroLogs.Remove(heroId);
        }

        /// <summary>
        /// Removes all hero battle logs of this battle team log.
        /// </summary>
        internal void Clear()
        {
            heroLogs.Clear();
        }

        /// <summary>
        /// Returns a live view of the dictionary keys, so adding or removing logs while a caller
        /// enumerates it throws.
        /// </summary>
        internal IEnumerable<long> GetHeroIds()
        {
            return heroLogs.Keys;
        }

        /// <summary>
        /// Get a list of protocol buffer representations of all the hero battle logs.
        /// </summary>
        internal List<BattleHeroLogProto> ToProto()
        {
            // The order of the protos follows dictionary enumeration and is not guaranteed to
            // match insertion order.
            var heroLogProtoList = new List<BattleHeroLogProto>();

            using (var heroLogIterator = heroLogs.GetEnumerator())
            {
                while (heroLogIterator.MoveNext())
                {
                    BattleHeroLogVO heroLog = heroLogIterator.Current.Value;
                    heroLogProtoList.Add(heroLog.ToProto());
                }
            }

            return heroLogProtoList;
        }

        internal InternalList<long> GetDeadHeroIds()
        {
            InternalList<long> deadHeroIds = new InternalList<long>();

            using (Dictionary<long, BattleHeroLogVO>.Enumerator heroLogIterator = heroLogs.GetEnumerator())
            {
                while (heroLogIterator.MoveNext())
                {
                    BattleHeroLogVO heroLog = heroLogIterator.Current.Value;
                    // A hero counts as dead at exactly zero HP as well as below it.
                    if (heroLog.HpLeft is <= 0f)
                    {
                        deadHeroIds.Add(heroLog.HeroId);
                    }
                }
            }

            return deadHeroIds;
        }
    }
}
