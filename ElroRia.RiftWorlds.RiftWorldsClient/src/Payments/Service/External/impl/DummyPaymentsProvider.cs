/*
 * A payments provider that needs no store. Initialize dispatches PaymentsInitializedSignal right
 * away, ActiveStoreId always returns "local", and PurchaseItem has an empty body, so nothing is
 * purchased through it.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Payments.Service.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Payments.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Payments.Service.External.impl
{
    public class DummyPaymentsProvider : ExternalService, IPaymentsProvider
    {
        public void Initialize()
        {
            var paymentsInitializedSignal = SignalRegistry.Get<PaymentsInitializedSignal>();
            paymentsInitializedSignal.Dispatch();
        }

        public string ActiveStoreId()
        {
            return "local";
        }
        
        public void PurchaseItem(string itemId)
        {
            
        }
    }
}
