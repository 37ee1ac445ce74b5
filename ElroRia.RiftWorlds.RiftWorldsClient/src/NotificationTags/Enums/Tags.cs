namespace ElroRia.RiftWorlds.RiftWorldsClient.NotificationTags.Enums
{
    /// <summary>
    /// Ranges start at thousands so ids within each kind can be added to the base.
    /// </summary>
    public enum Tags // Custom values used for notification visualization
    {
        Heroes = 1000,
        Tickets = 2000,
        Runes = 3000,
        RuneSets = 4000,
        RuneShapes = 5000,
        // Names used by code from other versions; an alias keeps the existing value.
        RunesTotal = Runes,
        RuneSetId = RuneSets,
        RuneType = RuneShapes,
    }

}
