/*
 * Answers gacha ticket queries from the dictionary supplied by the IGachaConfigurationProvider
 * registered in ExternalDependenciesRegistry. The gachaTickets property asks the provider again on
 * every access. Rarity, price and comparison all go through GetGachaTicketConfiguration, so an
 * unknown id logs an error and then falls back to a default.
 */
using System;
using System.Collections.Generic;
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Gacha.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Gacha.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Gacha.Services
{
    public class GachaConfigurationService : BaseService
    {
        private Dictionary<int, GachaTicketConfigurationVO> gachaTickets
        {
            get { return ExternalDependenciesRegistry.Get<IGachaConfigurationProvider>().GetTicketConfigurations(); }
        }

        public IEnumerable<string> GetGachaTicketNames()
        {
            var collection = gachaTickets.Values;
            var namesList = new List<string>(collection.Count);
            foreach (GachaTicketConfigurationVO gachaTicket in collection)
            {
                namesList.Add(gachaTicket.Name);
            }
            return namesList;
        }

        public int GetGachaTicketIdFromName(string name)
        {
            // Stays -1 when no ticket matches. The match ignores case and uses ordinal comparison,
            // and the loop stops at the first hit in dictionary order, so duplicate names resolve
            // to whichever ticket comes first.
            int id = -1;
            var names = gachaTickets.Values;
            foreach (var ticketVo in names)
            {
                if (string.Compare(name, ticketVo.Name, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    id = ticketVo.Id;
                    break;
                }
            }
            return id;
        }

        public GachaTicketConfigurationVO GetGachaTicketConfiguration(int id)
        {
            GachaTicketConfigurationVO vo = null;
            if (!gachaTickets.TryGetValue(id, out vo))
            {
                Log.Error(LogCategory.GamePlay, (int)GameLog.EUI, string.Format("[GachaConfigurationService] Configuration for gacha ticket '{0}' not found!", id));
            }

            return vo;
        }

        public Rarities GetTicketRarity(int id)
        {
            var configuration = GetGachaTicketConfiguration(id);
            // An unknown id counts as Common, after the lookup has already logged the error.
            return configuration == null ? Rarities.Common : configuration.Rarity;
        }

        public CostVO GetSummoningPrice(int ticketId)
        {
            var configuration = GetGachaTicketConfiguration(ticketId);
            CostVO price = new CostVO();

            if (configuration != null)
                price.Currency = new CurrencyVO(0, configuration.SoftCurrencyCost);

            return price;
        }

        public int CompareTickets(int configIdA, int configIdB)
        {
            // Negated so that higher rarity sorts first: if A's rarity compares greater, CompareTo
            // is positive, the result is negative, and A comes before B.
            return GetTicketRarity(configIdA).CompareTo(GetTicketRarity(configIdB)) * -1;
        }
    }
}
