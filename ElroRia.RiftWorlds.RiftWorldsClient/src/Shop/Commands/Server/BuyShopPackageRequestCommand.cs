/*
 * Turns a package id into a BuyIngameShopPackageRequest and sends it to the server through
 * SendServerMessageSignal under GameCommands.BuyIngameShopPackage. The server's answer is handled
 * by BuyShopPackageResponseCommand, which ShopConfigEntry maps to the same command code.
 */
using Com.Elroria.Riftworlds.Data.Rewards;
using Com.Elroria.Riftworlds.Protobuf;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;
using SilentOrbit.ProtocolBuffers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Shop.Commands.Server
{
    /// <summary>
    /// Sends a request to the server to buy a shop package by its id.
    /// </summary>
    internal class BuyShopPackageRequestCommand : Command<int>
    {
        public override void Execute( int packageId )
        {
            Log.Info( LogCategory.IngameCurrency, "Purchasing package: " + packageId );

            var request = new BuyIngameShopPackageRequest
            {
                PackageId = packageId
            };

            var sendServerMessage = SignalRegistry<GameCommands, IProtoBuf, NetworkRequestTypes>.Get<SendServerMessageSignal>();
            // Sent as a Blocking request, so the network layer treats it with that request type
            // rather than as a background message.
            sendServerMessage.Dispatch( GameCommands.BuyIngameShopPackage, request, NetworkRequestTypes.Blocking );
        }
    }
}
