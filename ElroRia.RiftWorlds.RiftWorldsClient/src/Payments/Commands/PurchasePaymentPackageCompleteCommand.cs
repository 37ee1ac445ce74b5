/*
 * When a purchase fails, shows a popup with fixed title and text strings through ShowPopupSignal.
 * A successful purchase triggers nothing in this command.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Popup.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Popup.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Payments.Commands
{
    internal class PurchasePaymentPackageCompleteCommand : Command<bool, string>
    {
        public override void Execute(bool success, string itemId)
        {
            if (!success)
            {
                PopupDataVO data = new PopupDataVO();
                data.Title = "error_paymentfailed_title";
                data.Text = "error_paymentfailed_message";
                SignalRegistry<PopupDataVO>.Get<ShowPopupSignal>().Dispatch(data);
            }
        }
    }
}
