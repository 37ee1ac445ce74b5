/*
 * Reward entity that wraps a ticket value object and exposes its amount and balancing config id.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Gacha.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Entity.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Reward.Entity.impl
{
    public class TicketRewardEntity : BalanceableRewardEntity<TicketVO>
    {
        public TicketRewardEntity(TicketVO ticket) : base(ticket)
        {
        }
    }
}
