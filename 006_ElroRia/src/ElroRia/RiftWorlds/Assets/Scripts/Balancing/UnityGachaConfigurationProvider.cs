using System.Collections.Generic;
using System.Linq;
using ElroRia.RiftWorlds.Assets.Scripts.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.Gacha.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Gacha.VOs;

namespace ElroRia.RiftWorlds.Assets.Scripts.Balancing
{
    public class UnityGachaConfigurationProvider : UnityConfigurationProvider<GachaConfigurationsSO>, IGachaConfigurationProvider
    {
        public const string GachaConfigurationPath = "Configuration/Gacha/GachaConfiguration";

        private Dictionary<int, GachaTicketConfigurationVO> tickets;

        public UnityGachaConfigurationProvider() : base(GachaConfigurationPath)
        {
        }

        public Dictionary<int, GachaTicketConfigurationVO> GetTicketConfigurations()
        {
            return tickets ?? (tickets = Asset.Tickets.ToDictionary(ticket => ticket.Id));
        }
    }
}
