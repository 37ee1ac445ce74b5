/*
 * Signal carrying an int and a Teams value together, delivered to listeners in one dispatch to
 * remove a hero.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals.Spawning
{
    public class RemoveHeroSignal : Signal<int, Teams>{}
}
