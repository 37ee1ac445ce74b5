/*
 * Typed signal whose payload is a List<GamePaymentPackage>; it adds no members.
 */
using Core.Payment;
using ElroRia.RiftWorlds.Communication.Signals;
using System.Collections.Generic;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Payments.Signals
{
    public class PaymentPackagesLoadedSignal : Signal<List<GamePaymentPackage>>
    {
    }
}
