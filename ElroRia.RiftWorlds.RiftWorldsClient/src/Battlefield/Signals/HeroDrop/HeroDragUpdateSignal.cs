/*
 * Signal with the same RVector2 and Int64 payload types as HeroDragEndedSignal.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.GeneralUtilities.MathHelper;
using System;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals.HeroDrop
{
    public class HeroDragUpdateSignal : Signal<RVector2, Int64>
    {
    }
}
