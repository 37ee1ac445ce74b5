/*
 * Holds one hero's battle-log entry, keyed by HeroId, with optional hit points, grid position and
 * remaining mana. Update merges partial snapshots into it, and ToProto copies the values, nulls
 * included, into a BattleHeroLogProto.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.BattleLog.VOs {
    internal class BattleHeroLogVO {
        internal long HeroId { get; set; }
        internal float? HpTotal { get; set; }
        internal float? HpLeft { get; set; }
        internal int? PosX { get; set; }
        internal int? PosY { get; set; }
        internal int? ManaRemained { get; set; }

        public BattleHeroLogVO(long heroId) {
            HeroId = heroId;
        }

        public BattleHeroLogProto ToProto() {
            BattleHeroLogProto proto = new BattleHeroLogProto() {
                HeroId = HeroId,
                HpLeft = HpLeft,
                HpTotal = HpTotal,
                ManaRemained = ManaRemained,
                PosX = PosX,
                PosY = PosY
            };

            return proto;
        }

        /// <summary>
        /// A null field in log means no change, so only fields that are set overwrite stored
        /// values. HpLeft is clamped at zero, so an incoming -12.5 is stored as 0.
        /// </summary>
        public void Update(BattleHeroLogVO log) {
            if (log.HpTotal != null) {
                HpTotal = log.HpTotal;
            }

            if (log.HpLeft != null) {
                HpLeft = log.HpLeft;

                if (HpLeft < 0 && HpLeft != null) {
                    HpLeft = 0;   
                }
            }

            if (log.PosX != null) {
                PosX = log.PosX;
            }

            if (log.PosY != null) {
                PosY = log.PosY;
            }

            if (log.ManaRemained != null) {
                ManaRemained = log.ManaRemained;
            }
        }
    }
}
