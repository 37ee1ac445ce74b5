/*
 * Holds the selected battle location and layout id, and resolves the layout VO from that id when
 * asked.
 */
#region

using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs;

#endregion

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services
{

	public class BattlefieldConfigurationService : BaseService
	{
		public IBattleLocationEntity CurrentLocation { get; internal set; }
		public int CurrentLayoutId { get; internal set; }
		/// <summary>
		/// Looked up through BattleLayoutConfigurationService on every read, so it follows any
		/// later change to CurrentLayoutId.
		/// </summary>
		public BattleLayoutVO CurrentLayout { get { return ServiceRegistry.Get<BattleLayoutConfigurationService>().GetLayoutVO(CurrentLayoutId); } }
	}

}
