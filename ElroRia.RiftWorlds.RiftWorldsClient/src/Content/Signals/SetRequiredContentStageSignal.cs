/*
 * An empty signal type whose dispatch passes a single ContentStage value.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.GeneralUtilities.Content;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Content.Signals
{
    public class SetRequiredContentStageSignal : Signal<ContentStage>
    {
    }
}
