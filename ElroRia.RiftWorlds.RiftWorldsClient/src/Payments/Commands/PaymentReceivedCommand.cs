/*
 * Handles the server's PaymentReceivedResponse by logging an info message only. No field of the
 * response is read here.
 */
using Com.Elroria.Riftworlds.Protobuf.Battle;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Payments.Commands
{
    internal class PaymentReceivedCommand : AGameServerMessageCommand<PaymentReceivedResponse>
    {
        public override void HandleResponse()
        {
            Log.Info(LogCategory.SERVER, LogTag.NETWORKING, "Received payment received response!");
        }
    }
}
