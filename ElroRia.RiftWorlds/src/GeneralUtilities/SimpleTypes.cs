/*
 * Names the simple value types a value may have, with Unknown first as 0.
 */
namespace ElroRia.RiftWorlds.GeneralUtilities
{
	public enum SimpleTypes
	{
		Unknown,
		Integer,
		Float,
		Boolean,
		String
	}
}
