/*
 * Specializes BaseEnergyUpdateCommand for PvE energy by supplying EnergyPvE as the resource type
 * and reading the energy value from the player's PveEnergyVO.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Commands.Energy
{
    internal class PvEEnergyUpdateCommand : BaseEnergyUpdateCommand
    {
        protected override ResourceTypes resourceType
        {
            get { return ResourceTypes.EnergyPvE; }
        }

        protected override EnergyVO GetEnergyVO(PlayerVO player)
        {
            return player.PveEnergyVO;
        }
    }
}
