/*
 * Specializes the base energy update command for PvE: it supplies the EnergyPvE resource type and
 * picks the player's PveEnergyVO as the energy record the base command works on.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Commands
{
	public class PvEEnergyUpdateCommand : BaseEnergyUpdateCommand
	{
		protected override ResourceTypes resourceType
		{
			get
			{
				return ResourceTypes.EnergyPvE;
			}
		}

		protected override EnergyVO GetEnergyVO( PlayerVO player )
		{
			return player.PveEnergyVO;
		}
	}
}
