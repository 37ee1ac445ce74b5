/*
 * Sends a blocking collect-chest request to the server. When hard currency is used, it first
 * checks through ShopService that the player can afford the expected price. If the price is
 * unaffordable, it shows the not-enough-currency dialog for the chest dialog source and sends
 * nothing.
 */
using Com.Elroria.Riftworlds.Data.Rewards;
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.VOs;
using SilentOrbit.ProtocolBuffers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Commands.Server
{
    internal class CollectChestRequestCommand : Command<ChestTypes, int?, bool, int>
    {
        #region performing

        public override void Execute(ChestTypes chestType, int? chestId, bool useHardCurrency, int expectedAmount)
        {
            if (useHardCurrency)
            {
                // The expected amount is wrapped in a CostVO so ShopService can decide whether the
                // current player can afford it.
                CostVO hardCurrencyCost = new CostVO() { Currency = new global::ElroRia.RiftWorlds.RiftWorldsClient.Resource.VOs.CurrencyVO(expectedAmount, 0) };
                if(!ServiceRegistry.Get<ShopService>().CanCurrentPlayerAffordPurchase(hardCurrencyCost))
                {
                    SignalRegistry
                        .Get<ShowNotEnoughCurrencySignal, ResourceTypes, ShopSources>()
                        .Dispatch(ResourceTypes.HardCurrency, ShopSources.ChestDialog);
                    return;
                }
            }

            // The expected amount is sent even when useHardCurrency is false. A null chestId
            // leaves EntryId null.
            var request = new CollectChestRequest
            {
                EntryId = chestId,
                ChestType = chestType,
                UseHardCurrency = useHardCurrency,
                HardCurrencyAmount = expectedAmount
            };

            // The request goes to the network layer as a CollectChest command marked
            // NetworkRequestTypes.Blocking.
            SignalRegistry
                .Get<SendServerMessageSignal, GameCommands, IProtoBuf, NetworkRequestTypes>()
                .Dispatch(GameCommands.CollectChest, request, NetworkRequestTypes.Blocking);
        }

        #endregion
    }
}
