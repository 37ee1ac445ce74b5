/*
 * Sentinel values for heroes and teams that mark a missing or invalid entry.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers {

  public static class HeroConstants {
    public const int INVALID_HERO = -1;
    public const long InvalidHeroId = -1L;
    public const int UndefinedHeroInGameId = -1;
    /// <summary>
    /// At -2 it never equals the -1 sentinels, so the two cases stay distinguishable.
    /// </summary>
    public const int NotFound = -2;
    public const int InvalidTeamId = -1;
  }
}
