/*
 * Layer names as compile-time constants, which are inlined at each use and suit the string
 * arguments of ICameraProvider.SetVisibleLayers.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers
{
    public static class LayerConstants
    {
        #region '=== DEFINES ==='

        public const string Heroes = "Heroes";
        public const string UltimateSkill = "UltimateSkill";
        public const string AlwaysVisible = "AlwaysVisible";

        #endregion
    }
}
