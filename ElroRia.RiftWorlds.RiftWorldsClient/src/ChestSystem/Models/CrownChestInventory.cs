/*
 * Tracks crown points toward the crown chest, whether that chest is available, and its cooldown
 * end time, all filled from CrownChestProto messages.
 */
using ElroRia.RiftWorlds.Communication;
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Models
{
    public class CrownChestInventory
    {
        public int CrownPoints { get; internal set; }

        public int DeltaCrownPoints { get; internal set; }

        public int RequiredCrownPoints { get; internal set; }

        public bool IsCrownChestAvailable { get; internal set; }

        public bool IsCrownChestOnCooldown { get; internal set; }

        public long CrownChestCooldown
        {
            get
            {
                // Seconds from now to the stored end timestamp as computed by TimeService; this is
                // recomputed on every read.
                return ServiceRegistry.Get<TimeService>().GetDeltaInSeconds(CrownChestCooldownEndTimestamp);
            }
        }

        internal int CrownChestCooldownEndTimestamp { get; private set; }

        internal CrownChestInventory (int requiredCrownPoints)
        {
            RequiredCrownPoints = requiredCrownPoints;
        }

        /// <summary>
        /// Points is applied only when present, so a proto without it keeps both the old points and
        /// DeltaCrownPoints. Availability follows whether Chest is set, and the cooldown flag
        /// follows whether CooldownEndTimestamp is set. Example: with 40 points stored, a proto
        /// carrying 55 gives DeltaCrownPoints 15 and CrownPoints 55.
        /// </summary>
        internal void UpdateWithProto(CrownChestProto crownChestProto)
        {
            if (crownChestProto.Points != null)
            {
                DeltaCrownPoints = crownChestProto.Points.Value - CrownPoints;
                CrownPoints = crownChestProto.Points.Value;
            }

            IsCrownChestAvailable = crownChestProto.Chest != null;

            IsCrownChestOnCooldown = crownChestProto.CooldownEndTimestamp != null;

            // The stored end time is replaced only when the proto carries one.
            if (IsCrownChestOnCooldown) {
                CrownChestCooldownEndTimestamp = crownChestProto.CooldownEndTimestamp.Value;
            }
        }

        /// <summary>
        /// Clears availability, the end timestamp and the points; RequiredCrownPoints is kept.
        /// </summary>
        internal void ResetInventory()
        {
            IsCrownChestAvailable = false;
            CrownChestCooldownEndTimestamp = default (int);
            CrownPoints = default (int);
        }
    }
}
