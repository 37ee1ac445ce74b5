/*
 * Specialises the shared energy-update command for the PvP pool by overriding only its two
 * abstract members: the resource type and which energy value to read from the player.
 */
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.StateManager;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Commands
{
    class PvPEnergyUpdateCommand : BaseEnergyUpdateCommand
    {
        #region implemented abstract members of BaseEnergyUpdateCommand

        protected override ResourceTypes resourceType
        {
            get { return ResourceTypes.EnergyPvP; }
        }

        /// <summary>
        /// Reads the player's PvP energy rather than any other energy value held on PlayerVO.
        /// </summary>
        protected override EnergyVO GetEnergyVO(PlayerVO player)
        {
            return player.PvpEnergyVO;
        }

        #endregion
    }
}
