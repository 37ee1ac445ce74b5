/*
 * Holds one CampaignVarsVO, created with the model; the private setter keeps other classes from
 * replacing it.
 */
using ElroRia.RiftWorlds.Communication.Model;
using com.elroria.warlands.tracking.vos;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Model
{
	public class CampaignVarsModel : BaseModel
	{
		public CampaignVarsVO CampaignVars { get; private set; }

		public CampaignVarsModel()
		{
			CampaignVars = new CampaignVarsVO();
		}
	}
}
