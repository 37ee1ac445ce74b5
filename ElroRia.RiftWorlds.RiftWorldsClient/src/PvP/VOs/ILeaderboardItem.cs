/*
 * One leaderboard row: rank, player id, name, an amount and the leader hero's config id.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.VOs
{
    public interface ILeaderboardItem
    {
        int Rank { get; }

        long PlayerId { get; }

        string Name { get; }

        int Amount { get; }

        int LeaderHeroConfigId { get; }
    }
}
