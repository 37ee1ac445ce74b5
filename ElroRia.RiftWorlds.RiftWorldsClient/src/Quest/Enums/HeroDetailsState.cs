/*
 * Two display states for hero details: stats or rune; Stats is zero.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Quest.Enums
{
    public enum HeroDetailsState
    {
        Stats,
        Rune
    }
}
