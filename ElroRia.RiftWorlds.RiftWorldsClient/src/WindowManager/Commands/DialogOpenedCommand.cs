/*
 * Runs on DialogOpenedSignal, as bound in WindowManagerConfigEntry, and records the opened dialog
 * as the active one in the shared DialogModel.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Model;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Commands
{
    internal class DialogOpenedCommand : Command<DialogNames>
    {
        public override void Execute(DialogNames dialog)
        {
            ModelRegistry.Get<DialogModel>().SetActiveDialog(dialog);
        }
    }
}
