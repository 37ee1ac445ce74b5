/*
 * Keeps a player's PvE progress as a list of zones, each holding its battles by id, plus
 * AllBattles, a flat index of the battles of all zones keyed by battle id.
 * PvEProgressVO.CreateWithProto builds the zones from a full list of zone protos, and
 * UpdateWithProto applies a delta that modifies known zones and appends new ones. After a zone is
 * built or changed, UpdateBattleCollection copies that zone's battles into AllBattles. Zones and
 * battles are only added or updated by this code, never removed.
 */
using System;
using System.Collections.Generic;
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using Com.Elroria.Riftworlds.Protobuf.Data.Pve;
using ElroRia.RiftWorlds.GeneralUtilities;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.VOs
{
    public class PvEProgressVO
    {
        public List<ZoneProgressVO> ZoneProgress { get; private set; }
        public Dictionary<int, BattleVO> AllBattles { get; private set; }

        /// <summary>
        /// The private constructor makes CreateWithProto the only way to get an instance, and both
        /// collections start empty rather than null.
        /// </summary>
        private PvEProgressVO()
        {
            ZoneProgress = new List<ZoneProgressVO>();
            AllBattles = new Dictionary<int, BattleVO>();
        }
        public static PvEProgressVO CreateWithProto(List<PvEZoneProgressProto> zoneProgressProtos)
        {
            PvEProgressVO progress = new PvEProgressVO();
            if (!zoneProgressProtos.IsNullOrEmpty())
            {
                for (int i = 0; i < zoneProgressProtos.Count; i++)
                {
                    PvEZoneProgressProto proto = zoneProgressProtos[i];
                    ZoneProgressVO zoneVO = ZoneProgressVO.CreateWithProto(proto);
                    progress.ZoneProgress.Add(zoneVO);
                    progress.UpdateBattleCollection(zoneVO);
                }
            }
            return progress;
        }

        /// <summary>
        /// Uses the indexer rather than Add, so running it again for an updated zone overwrites
        /// existing keys instead of throwing. A battle id shared by two zones ends up holding the
        /// entry of the zone processed last.
        /// </summary>
        private void UpdateBattleCollection(ZoneProgressVO zoneProgress)
        {
            foreach (var battlePair in zoneProgress.Battles)
            {
                AllBattles[battlePair.Key] = battlePair.Value;
            }
        }

        public void UpdateWithProto(PvEProgressProto zoneProgressProtoDelta)
        {
            // Modified zones are matched by Id through a linear search. Only the first match is
            // updated, and ids with no matching zone are ignored.
            for (int i = 0; i < zoneProgressProtoDelta.ZonesModified.Count; i++)
            {
                PvEZoneProgressProto proto = zoneProgressProtoDelta.ZonesModified[i];
                for (int j = 0; j < ZoneProgress.Count; j++)
                {
                    ZoneProgressVO zoneVO = ZoneProgress[j];
                    if (zoneVO.Id == proto.Id)
                    {
                        zoneVO.UpdateWithProto(proto);

                        UpdateBattleCollection(zoneVO);

                        break;
                    }
                }
            }

            // Added zones are appended without checking for an existing zone with the same Id.
            for (int i = 0; i < zoneProgressProtoDelta.ZonesAdded.Count; i++)
            {
                PvEZoneProgressProto proto = zoneProgressProtoDelta.ZonesAdded[i];
                ZoneProgressVO zoneVO = ZoneProgressVO.CreateWithProto(proto);
                ZoneProgress.Add(zoneVO);

                UpdateBattleCollection(zoneVO);
            }
        }
    }

    public class ZoneProgressVO
    {
        public int Id { get; internal set; }
        public Worlds World { get; internal set; }
        public PvEDifficulties Difficulty { get; internal set; }

        public Dictionary<int, BattleVO> Battles { get; internal set; }

        public static ZoneProgressVO CreateWithProto(PvEZoneProgressProto zoneProgressProto)
        {
            ZoneProgressVO zoneProgress = new ZoneProgressVO();
            zoneProgress.Id = zoneProgressProto.Id;
            zoneProgress.World = zoneProgressProto.World;
            zoneProgress.Difficulty = zoneProgressProto.Difficulty;
            zoneProgress.Battles = new Dictionary<int, BattleVO>();
            // A repeated battle id in the proto makes Dictionary.Add throw ArgumentException.
            if (!zoneProgressProto.Battles.IsNullOrEmpty())
            {
                for (int i = 0; i < zoneProgressProto.Battles.Count; i++)
                {
                    BattleVO battleVO = new BattleVO();
                    battleVO.Id = zoneProgressProto.Battles[i].Id;
                    battleVO.Progress = zoneProgressProto.Battles[i].Progress;
                    zoneProgress.Battles.Add(battleVO.Id, battleVO);
                }
            }

            return zoneProgress;
        }

        /// <summary>
        /// BattlesAdded and BattlesModified are both handled as upserts: a known id has its
        /// Progress overwritten, and an unknown id gets a new BattleVO. Added entries are processed
        /// first, so if one id appears in both lists, the Progress from BattlesModified is what
        /// remains.
        /// </summary>
        public void UpdateWithProto(PvEZoneProgressProto proto)
        {
            for (int i = 0; i < proto.BattlesAdded.Count; i++)
            {
                PvEBattleProto battleProto = proto.BattlesAdded[i];
                BattleVO battleVO;
                if (Battles.TryGetValue(battleProto.Id, out battleVO))
                {
                    battleVO.Progress = battleProto.Progress;
                }
                else
                {
                    battleVO = new BattleVO();
                    battleVO.Id = battleProto.Id;
                    battleVO.Progress = battleProto.Progress;
                    Battles.Add(battleVO.Id, battleVO);
                }
            }

            for (int i = 0; i < proto.BattlesModified.Count; i++)
            {
                PvEBattleProto battleProto = proto.BattlesModified[i];
                BattleVO battleVO;
                if (Battles.TryGetValue(battleProto.Id, out battleVO))
                {
                    battleVO.Progress = battleProto.Progress;
                }
                else
                {
                    battleVO = new BattleVO();
                    battleVO.Id = battleProto.Id;
                    battleVO.Progress = battleProto.Progress;
                    Battles.Add(battleVO.Id, battleVO);
                }
            }
        }

        public override string ToString()
        {
            // Difficulty is not included.
            return "Id " + Id +
                ", World " + World +
                ", Battles " + Battles.ToStringCustom();
        }
    }
}
