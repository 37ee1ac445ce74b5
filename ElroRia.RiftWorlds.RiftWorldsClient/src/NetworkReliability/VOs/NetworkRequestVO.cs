/*
 * Describes a queued network request: its id, raw payload, request type, the lock held for it, and
 * whether it retries automatically, which defaults to false. All setters are internal.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.VOs
{
	public class NetworkRequestVO
	{
		public int RequestId { get; internal set; }

		public byte[] Payload { get; internal set; }

		public NetworkRequestTypes RequestType { get; internal set; }

		public Lock Lock { get; internal set; }

		public bool AutoRetry { get; internal set; }

		public NetworkRequestVO()
		{
			AutoRetry = false;
		}
	}
}
