/*
 * Declares no members besides an empty public constructor.
 */
using ElroRia.RiftWorlds.Communication;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Service
{
	public class PvPBattleService : BaseService
	{
        public PvPBattleService()
		{
		}
    }
}
