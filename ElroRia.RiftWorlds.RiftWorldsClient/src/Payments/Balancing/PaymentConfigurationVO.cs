/*
 * Serializable payment entry keyed by StoreId. It defaults to IconId 0 and empty strings.
 */
using System;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Payments.Balancing
{
    [Serializable]
    public class PaymentConfigurationVO
    {
        public int IconId = 0;

        public string StoreId = string.Empty;

        public string LocaTag = string.Empty;
    }
}
