/*
 * Signal carrying a single Int64 payload; it declares no members.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using System;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals.HeroDrop
{
    public class HeroSelectedSignal : Signal<Int64>
    {
    }
}
