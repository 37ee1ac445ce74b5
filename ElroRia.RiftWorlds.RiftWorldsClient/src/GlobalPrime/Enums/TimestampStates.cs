/*
 * States of a timestamp; Expired is 0, so a default value reads as expired.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Enums
{
	public enum TimestampStates
	{
		Expired = 0,
		Active = 1
	}
}
