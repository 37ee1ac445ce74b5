/*
 * Declares two signals: RemoveHeroSignal carries an int and a Teams value in that order, and
 * HeroRemovedSignal carries a HeroIDVO.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals
{
    public class RemoveHeroSignal : Signal <int, Teams>
    {
    }

    public class HeroRemovedSignal : Signal<HeroIDVO>
    {
    }
}
