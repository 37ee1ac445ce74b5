/*
 * Callback signature for a plain log message with no category or level.
 */
namespace ElroRia.RiftWorlds.GeneralUtilities.Logging
{
	public delegate void InfoDelegate(string message);
}
