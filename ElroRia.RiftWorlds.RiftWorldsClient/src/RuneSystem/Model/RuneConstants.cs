/*
 * Holds the shared sentinel -1, used for both a missing rune id and a missing rune set id.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Model
{
	public static class RuneConstants
	{
		public const int InvalidRuneId = -1;
		public const int InvalidRuneSetId = -1;
	}
}
