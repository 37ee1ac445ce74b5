namespace ElroRia.RiftWorlds.RiftWorldsClient.Time.Helpers
{
    /// <summary>
    /// Defines timer types.
    /// </summary>
    public enum UpdateType
    {
        /// <summary>
        /// Wall-clock time, for times shown to the user.
        /// </summary>
        SystemTime, // real time, needed eg. for showing time to user
        /// <summary>
        /// Follows system clock changes, so a clock change also shifts this time.
        /// </summary>
        GameTime, // time will be affected by system time changes, real time will be overwritten - needed eg. for showing in battles
        /// <summary>
        /// Does not follow system clock changes.
        /// </summary>
        UnscaledGameTime // time will not be affected by system time
    }
}
