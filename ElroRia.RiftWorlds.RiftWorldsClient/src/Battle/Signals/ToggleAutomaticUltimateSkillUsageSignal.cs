/*
 * Declares a payload-free signal, matching the parameterless
 * ToggleAutomaticUltimateSkillUsageCommand.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals
{
    public class ToggleAutomaticUltimateSkillUsageSignal : Communication.Signals.Signal { }
}
