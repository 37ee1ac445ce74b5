/*
 * Parameterless signal class that declares no members of its own.
 */
using ElroRia.RiftWorlds.Communication.Signals;


namespace ElroRia.RiftWorlds.RiftWorldsClient
{
    public class DropHeroTutorialHelperSignal : Signal
    {
    }
}
