/*
 * Contract for an object with a long expiration timestamp, a validity check and a callback for
 * when it expires.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Helpers
{
	public interface IExpirable
	{
		long ExpirationTimestamp { get; }
		void OnExpired();
		bool IsValid();
	}
}
