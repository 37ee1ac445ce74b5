/*
 * Byte-backed log categories; Last, at 18, equals the count of categories before it.
 */
namespace ElroRia.RiftWorlds.GeneralUtilities.Logging
{
	public enum LogCategory : byte
	{
		General,
		Networking,
		Database,
		Content,
		Communication,
		FileSystem,
		UI,
		Balancing,
		Skills,
		Time,
		Tracking,
		Cheat,
		Payments,
		Unity,
		Tutorial,
		CoreLoop,
		Migration,
		SceneLoad,
		Last
	}
}
