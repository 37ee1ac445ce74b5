using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient
{
    /// <summary>
    /// Signal is dispatched when any hero used his ult skill.
    /// The signal holds the ingameId of the hero who initiated it and the heroSide
    /// </summary>
    public class UltimateSkillRequestedSignal : Signal<int, bool>
    {
    }
}
