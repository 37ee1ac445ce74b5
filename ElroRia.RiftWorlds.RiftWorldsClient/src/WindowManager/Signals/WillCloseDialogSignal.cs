/*
 * Signal carrying a DialogNames value, declared with no members of its own.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;


namespace ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals
{
    public class WillCloseDialogSignal : Signal<DialogNames>
    {
    }
}
