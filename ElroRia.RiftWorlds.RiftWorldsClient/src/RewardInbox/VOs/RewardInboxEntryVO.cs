/*
 * Client-side view of one reward inbox entry, filled from a RewardInboxEntryProto. UpdateWithProto
 * overwrites each property and rebuilds the reward from its nested proto. This lets
 * RewardInboxModel update an existing entry in place.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.RewardInbox.VOs
{
    using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
    using Com.Elroria.Riftworlds.Protobuf.Data.Rewarddata;
    using General.VOs;
    using Reward.VOs;

    public class RewardInboxEntryVO : ProtobasedVO<RewardInboxEntryProto>
    {
        public int Id { get; internal set; }

        public RewardTypes RewardType { get; internal set; }

        public string Sender { get; internal set; }

        public RewardVO Reward { get; internal set; }

        public long ExpirationTimestamp { get; private set; }

        public bool IsExpirable { get; internal set; }

        internal override void UpdateWithProto(RewardInboxEntryProto entryProto)
        {
            Id = entryProto.EntryId.Value;
            RewardType = entryProto.RewardType;
            Sender = entryProto.Sender;
            Reward = RewardVO.CreateWithProto(entryProto.Reward);
            // When the proto has no expiry timestamp, the entry becomes non-expirable and
            // ExpirationTimestamp keeps its previous value. The inbox expiry pass skips such
            // entries.
            if (entryProto.ExpireTimeStamp.HasValue)
            {
                IsExpirable = true;
                ExpirationTimestamp = entryProto.ExpireTimeStamp.Value;
            }
            else
            {
                IsExpirable = false;
            }
        }

        public override string ToString()
        {
            // Used by RewardInboxModel.DumpInfo; the Reward itself is left out of the text.
            return "Id: " + Id +
                "\nType : " + RewardType +
                "\nSender : " + Sender +
                "\nExpirationTimestamp : " + ExpirationTimestamp +
                "\nIsExpirable : " + IsExpirable + "\n";
        }
    }
}
