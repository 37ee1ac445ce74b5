/*
 * Chest value object filled from a ChestProto, with its state derived by comparing the unlock
 * timestamp to TimeService's current time. A missing or non-positive timestamp gives Locked, a
 * past or present one gives Unlocked, and a future one gives Unlocking. The state is computed only
 * inside UpdateWithProto, so it does not advance on its own as time passes.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.General.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.VOs
{
    public class ChestVO : ProtobasedVO<ChestProto>
    {
        public int Id { get; private set; }
        public int ConfigurationId { get; private set; }
        public ChestStates State { get; internal set; }
        public int UnlockTimestamp { get; private set; }

        public ChestVO()
        {
        }

        // for unknown boxes
        internal ChestVO(int configId, ChestStates state)
        {
            ConfigurationId = configId;
            State = state;
            UnlockTimestamp = -1;
            Id = -1;
        }

        internal override void UpdateWithProto(ChestProto proto)
        {
            Id = proto.ChestId;
            ConfigurationId = proto.ConfigId;
            // A null timestamp is stored as 0, so it falls into the Locked branch below.
            UnlockTimestamp = proto.UnlockTimeStamp.HasValue ? proto.UnlockTimeStamp.Value : 0;
            if (UnlockTimestamp <= 0)
            {
                State = ChestStates.Locked;
            }
            else
            {
                TimeService timeService = ServiceRegistry.Get<TimeService>();
                // Equality counts as unlocked: with CurrentTimestamp 150, a timestamp of 150 gives
                // Unlocked and 200 gives Unlocking.
                if (UnlockTimestamp <= timeService.CurrentTimestamp)
                {
                    State = ChestStates.Unlocked;
                }
                else
                {
                    State = ChestStates.Unlocking;
                }
            }
        }
    }
}
