/*
 * Names the two forms content can take: raw or asset bundle.
 */
namespace ElroRia.RiftWorlds.GeneralUtilities.Content
{
	public enum ContentType
	{
		Raw,
		AssetBundle
	}
}
