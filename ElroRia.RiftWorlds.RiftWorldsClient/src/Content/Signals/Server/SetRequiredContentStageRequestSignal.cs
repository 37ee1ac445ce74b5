/*
 * A signal carrying one ContentStage argument, the type SetRequiredContentStageRequestCommand
 * executes with.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.GeneralUtilities.Content;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Content.Signals.Server
{
    public class SetRequiredContentStageRequestSignal : Signal<ContentStage>
    {
    }
}
