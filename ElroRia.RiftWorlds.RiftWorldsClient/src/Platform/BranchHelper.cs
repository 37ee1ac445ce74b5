/*
 * Holds the current branch and gives it as a lowercase path segment.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Platform
{
	public static class BranchHelper
	{
		public static Branches Current;

		public static string GetCurrentBranchPath()
		{
			return Current.ToString().ToLower();
		}
	}
}
