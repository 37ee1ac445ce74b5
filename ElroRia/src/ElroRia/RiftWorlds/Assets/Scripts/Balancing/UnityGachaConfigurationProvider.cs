/*
 * Supplies gacha ticket configurations indexed by ticket id, built once from the
 * GachaConfigurationsSO asset and then kept for the life of this instance.
 */
using System.Collections.Generic;
using System.Linq;
using ElroRia.RiftWorlds.Assets.Scripts.Config;
using ElroRia.RiftWorlds.Assets.Scripts.Helpers.Resources;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Gacha.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Gacha.VOs;

namespace ElroRia.RiftWorlds.Assets.Scripts.Balancing
{
  public class UnityGachaConfigurationProvider : ExternalService, IGachaConfigurationProvider
  {
    public const string GachaConfigurationPath = "Configuration/Gacha/GachaConfiguration";

    private Dictionary<int, GachaTicketConfigurationVO> tickets;

    public Dictionary<int, GachaTicketConfigurationVO> GetTicketConfigurations()
    {
      // Built on the first call; the same mutable dictionary comes back each time afterwards, and
      // duplicate ticket ids make ToDictionary throw.
      return tickets ?? (tickets = ResourceManager.Get<GachaConfigurationsSO>(GachaConfigurationPath).Tickets.ToDictionary(ticket => ticket.Id));
    }
  }
}
