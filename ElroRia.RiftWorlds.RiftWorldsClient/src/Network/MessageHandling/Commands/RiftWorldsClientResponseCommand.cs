/*
 * Routes each incoming server message to the handler that ServerCommandModel has registered for
 * its command id.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Model;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Commands
{
    /// <summary>
    /// Runs the command mapped to the message's id; ignored ids do nothing, unknown ids are only
    /// logged.
    /// </summary>
    internal class RiftWorldsClientResponseCommand : Command<int, byte[]>
    {
        public override void Execute(int commandId, byte[] payload)
        {
            ServerCommandModel serverCommandModel = ModelRegistry.Get<ServerCommandModel>();

            Command<int, byte[]> command;
            // The mapping is checked first, so a mapped id runs its command even if it is also
            // marked ignored.
            if (serverCommandModel.TryGetCommand(commandId, out command))
            {
                command.Execute(commandId, payload);
            }
            else if (!serverCommandModel.IsIgnored(commandId))
            {
                // When an id is neither mapped nor ignored, the message is dropped after this
                // warning.
                Log.Warning(LogCategory.NETWORKING, "No command mapped for server message " + commandId);
            }
        }
    }
}
