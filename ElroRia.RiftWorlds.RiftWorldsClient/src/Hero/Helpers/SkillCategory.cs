namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Helpers
{
    /// <summary>
    /// Numeric order sets how skills are sorted, so new categories go at the end.
    /// </summary>
    public enum SkillCategory
    {
        // DON NOT CHANGE ORDER!!! This ordering is used to determine how skills are sorted in the ISkillRepository interface.
        Primary = 0,
        Extra = 1,
        Ultimate = 2,
        Awakened = 3,
        Leader = 4,
        Special = 5,
        Passive = 6
    }
}
