/*
 * Holds connection flags and a count; only code in the same assembly can set them.
 */
using ElroRia.RiftWorlds.Communication.Model;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Model
{
	public class ServerTrackingModel : BaseModel
	{
		public bool IsReconnecting { get; internal set; }
		public bool ConnectedThisSession { get; internal set; }
		public int ConnectionCount { get; internal set; }
	}
}
