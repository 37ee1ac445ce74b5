/*
 * Shared sentinel -1 marks an invalid rune id or rune set id.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Helpers
{
    public static class RuneConstants
    {
        public const int InvalidRuneId = -1;
        public const int InvalidRuneSetId = -1;
    }
}
