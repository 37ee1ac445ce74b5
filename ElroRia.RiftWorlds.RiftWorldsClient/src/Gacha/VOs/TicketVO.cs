/*
 * Client-side value for a stack of tickets, holding a config id and a count. It is filled from a
 * TicketProto, either as a new instance from CreateWithProto or by overwriting an existing one
 * through UpdateWithProto.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Entity.api;
using Com.Elroria.Riftworlds.Protobuf.Data.Currencies;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Gacha.VOs
{
  public class TicketVO : ICountable, IBalancingConfigEntry
  {
    public int Amount { get; internal set; }
    public int ConfigId { get; internal set; }

    public static TicketVO CreateWithProto(TicketProto ticketProto)
    {
      return new TicketVO { Amount = ticketProto.Amount, ConfigId = ticketProto.ConfigId };
    }

    /// <summary>
    /// Overwrites both fields in place, so code holding this instance sees the new values without
    /// replacing its reference.
    /// </summary>
    internal void UpdateWithProto(TicketProto proto)
    {
      Amount = proto.Amount;
      ConfigId = proto.ConfigId;
    }

    public override string ToString()
    {
      // Only Amount is printed, and ConfigId does not appear in the text.
      return "Amount: " + Amount + ", ";
    }
  }
}
