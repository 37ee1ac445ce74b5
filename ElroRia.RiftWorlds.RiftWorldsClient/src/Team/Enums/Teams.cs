namespace ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums
{
    /// <summary>
    /// Stored as a byte; Team1 is 0 and so is also the default.
    /// </summary>
    public enum Teams : byte
    {
        Team1 = 0,
        Team2 = 1,
        // Names used by code from other versions; an alias keeps the existing value.
        Player = Team1,
        Enemy = Team2,
        PLAYER_ONE = Team1,
        PLAYER_TWO = Team2,
    }
}
