/*
 * Last has value 5, equal to the count of members before it.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Platform
{
    public enum Branches
    {
        Default,
        QA,
        LiveQA,
        InternalRelease,
        ExternalRelease,
        Last
    }
}
