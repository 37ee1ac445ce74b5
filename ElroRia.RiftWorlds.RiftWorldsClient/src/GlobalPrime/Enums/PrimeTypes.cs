/*
 * Kinds of prime; Unknown is 0, so an unset value reads as Unknown.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Enums
{
	public enum PrimeTypes
	{
		Unknown,
		GlobalPrimeTime,
		GlobalPrimeDay
	}
}
