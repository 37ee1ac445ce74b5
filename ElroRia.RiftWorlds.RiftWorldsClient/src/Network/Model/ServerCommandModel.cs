using System.Collections.Generic;
using Com.Elroria.Riftworlds.Protobuf;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Model;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Network.Model
{
    /// <summary>
    /// Maps game server command ids to the commands that handle their messages, and keeps the
    /// ids to ignore and the ids whose requests retry on their own.
    /// </summary>
    public class ServerCommandModel : BaseModel
    {
        #region PRIVATE FIELDS

        private readonly Dictionary<int, Command<int, byte[]>> commandMappings = new Dictionary<int, Command<int, byte[]>>();
        private readonly HashSet<int> ignoredCommands = new HashSet<int>();
        private readonly HashSet<GameCommands> autoRetryCommands = new HashSet<GameCommands>();

        #endregion


        #region PUBLIC METHODS

        /// <summary>
        /// For replies to requests. A second command for the same id is ignored; the first mapping
        /// wins.
        /// </summary>
        public void MapServerResponseCommand(GameCommands key, Command<int, byte[]> command)
        {
            if (!commandMappings.ContainsKey((int)key))
            {
                commandMappings[(int)key] = command;
            }
        }

        /// <summary>
        /// For messages the server sends on its own; routed the same way as replies.
        /// </summary>
        public void MapServerCommand(GameCommands key, Command<int, byte[]> command)
        {
            MapServerResponseCommand(key, command);
        }

        public void IgnoreCommand(GameCommands key)
        {
            ignoredCommands.Add((int)key);
        }

        public void SetRequestAutoRetryFlag(GameCommands key, bool autoRetry)
        {
            if (autoRetry)
            {
                autoRetryCommands.Add(key);
            }
            else
            {
                autoRetryCommands.Remove(key);
            }
        }

        public bool TryGetCommand(int key, out Command<int, byte[]> command)
        {
            return commandMappings.TryGetValue(key, out command);
        }

        public bool IsIgnored(int key)
        {
            return ignoredCommands.Contains(key);
        }

        public bool GetAutoRetry(GameCommands key)
        {
            return autoRetryCommands.Contains(key);
        }

        #endregion
    }
}
