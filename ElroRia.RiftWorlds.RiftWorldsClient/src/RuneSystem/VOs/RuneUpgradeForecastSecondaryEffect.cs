/*
 * Predicted effect of a rune upgrade on its secondary effects: no change, a new effect, or an
 * upgraded one.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.VOs
{
    public enum RuneUpgradeForecastSecondaryEffect
    {
        NoChange,
        NewSecondaryEffectWillBeAcquired,
        ExistingSecondaryEffectWillBeUpgraded
    }
}
