/*
 * Pairs a hero's int in-game id with its long hero id; a default value holds zero in both.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.VOs
{
	public struct HeroIDVO
	{
		public int InGameId;
		public long HeroId;
	}
}
