/*
 * Signal carrying an int, a bool and a HeroModifierTypes value.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient
{
    public class HeroModifierAddedSignal : Signal<int, bool, HeroModifierTypes>
    {
    }
}
