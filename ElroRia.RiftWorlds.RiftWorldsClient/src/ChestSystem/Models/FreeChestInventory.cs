/*
 * Holds the free chest state: a fixed capacity, the count of openable free chests and the next
 * free chest timestamp, plus the free-slot and cooldown values derived from them.
 */
using System;
using ElroRia.RiftWorlds.Communication;

namespace ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Models
{
    public class FreeChestInventory
    {
        public readonly int Capacity;

        public int NextFreeChestTimestamp{ get;internal set;}

        public int FreeSlots
        {
            // Clamped at zero so it never goes negative; for example, capacity 2 with 3 openable
            // chests gives 0.
            get { return Math.Max(Capacity - OpenableChestCount, 0); }
        }

        public int OpenableChestCount { get; internal set; }

        internal bool FreeChestTimestampAvailable { get; set; }

        public bool CanReceiveFreeChest
        {
            get { return FreeSlots > 0; }
        }

        public bool IsFreeChestOnCooldown { get; internal set; }

        public long FreeChestCooldown
        {
            get
            {
                // Seconds until NextFreeChestTimestamp as TimeService computes them, recomputed on
                // each read.
                return ServiceRegistry.Get<Time.Services.TimeService>().GetDeltaInSeconds(NextFreeChestTimestamp);
            }
        }

        internal FreeChestInventory(int capacity)
        {
            Capacity = capacity;
        }

        /// <summary>
        /// Only the openable count is reset; Capacity is readonly.
        /// </summary>
        internal void ResetInventory()
        {
            OpenableChestCount = default (int);
        }
    }
}
