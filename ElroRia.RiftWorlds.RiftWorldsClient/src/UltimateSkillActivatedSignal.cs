/*
 * Signal passing the IReactSkillEntity whose ultimate skill was just activated.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model.Interfaces;

namespace ElroRia.RiftWorlds.RiftWorldsClient
{
    public class UltimateSkillActivatedSignal : Signal<IReactSkillEntity>
    {
    }
}
