/*
 * Builds a ResourceVO holding the current player's amount of a given resource type. Currency
 * amounts come from PlayerService's currency data, and the two energy amounts come from the
 * player's energy VOs.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Resource.Services
{
    public class ResourceService : BaseService
    {
        public ResourceVO GetResourceByType(ResourceTypes type)
        {
            var playerService = ServiceRegistry.Get<PlayerService>();
            // When PlayerService is not registered or has no current player data, the code skips
            // down to the fallback return at the end.
            if (playerService != null && playerService.IsCurrentPlayerDataAvailable())
            {
                // This repeats the registry lookup already stored in playerService, so it resolves
                // the same service.
                var currency = ServiceRegistry.Get<PlayerService>().GetCurrentPlayerCurrency();
                switch (type)
                {
                    case ResourceTypes.HardCurrency:
                        return new ResourceVO(type, currency.HardCurrencyAmount);
                    case ResourceTypes.SoftCurrency:
                        return new ResourceVO(type, currency.SoftCurrencyAmount);
                    case ResourceTypes.EnergyPvE:
                        return new ResourceVO(ResourceTypes.EnergyPvE,
                            playerService.GetCurrentPlayer().PveEnergyVO.Amount);
                    case ResourceTypes.EnergyPvP:
                        return new ResourceVO(ResourceTypes.EnergyPvP,
                            playerService.GetCurrentPlayer().PvpEnergyVO.Amount);
                    default:
                        // Any other type, for example Ticket, is logged as an error. The empty VO
                        // keeps Type at its default and Amount at 0 rather than echoing the
                        // requested type.
                        Log.Error(LogCategory.General, 1, "Currency type [" + type + "] not supported!");
                        return new ResourceVO();
                }
            }

            // Without player data, the requested type is returned with an amount of 1.
            return new ResourceVO(type, 1);
        }
    }
}
