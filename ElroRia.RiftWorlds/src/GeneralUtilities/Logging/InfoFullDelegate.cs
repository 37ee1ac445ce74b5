/*
 * Callback signature for a log message with its category and numeric level.
 */
namespace ElroRia.RiftWorlds.GeneralUtilities.Logging
{
	public delegate void InfoFullDelegate(LogCategory category, int level, string message);
}
