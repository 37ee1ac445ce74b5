/*
 * Wires the shop feature into the game configuration: it maps the purchase server response to
 * BuyShopPackageResponseCommand, binds the shop signals to their commands, and registers the
 * configuration and runtime shop services. A request flows from BuyShopPackageRequestSignal to the
 * request command, out to the server, and back through the mapped response command.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.Commands.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.Signals;
using Com.Elroria.Riftworlds.Protobuf;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Shop.Config
{
    internal class ShopConfigEntry : GameConfigEntry
    {
        #region Methods

        public override void SetupServerCommandBindings()
        {
            var serverCommandModel = ModelRegistry.Get<ServerCommandModel>();
            // Server messages with code BuyIngameShopPackage are routed to the response command
            // here.
            serverCommandModel.MapServerResponseCommand( GameCommands.BuyIngameShopPackage, new BuyShopPackageResponseCommand() );
        }

        public override void SetupSignalCommandBindings()
        {
            SignalRegistry<int>.Bind( new BuyShopPackageSignal(), new BuyShopPackageCommand() );
            SignalRegistry<int>.Bind( new BuyShopPackageRequestSignal(), new BuyShopPackageRequestCommand() );
            // Bound without a command, so this signal only reaches its listeners.
            SignalRegistry<int, Reward.Balancing.VOs.RewardConfigurationVO>.Bind( new ShopPackagePurchasedSignal() );
            SignalRegistry<Resource.Enums.ResourceTypes, ShopSources>.Bind( new ShowNotEnoughCurrencySignal(), new ShowNotEnoughCurrencyCommand() );
            // Also bound without a command; only listeners react to message box results.
            SignalRegistry<UICommunication.Enums.MessageBoxResultActionTypes>.Bind( new MessageBoxResultActionSignal() );
        }

        public override void SetupConfigurationServiceBindings()
        {
            // Constructing ShopConfigurationService here reads all shop packages at once, so the
            // shop configuration provider must be available when this method runs.
            ServiceRegistry.Bind( new ShopConfigurationService() );
        }

        public override void SetupServicesBindings()
        {
            ServiceRegistry.Bind( new ShopService() );
        }

        #endregion Methods
    }
}
