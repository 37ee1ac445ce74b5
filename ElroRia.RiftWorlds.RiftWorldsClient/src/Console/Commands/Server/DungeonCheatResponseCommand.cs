/*
 * Re-bases the dungeon expiration after a cheat response. The remaining time is measured against
 * the server's clock and then added to the local UTC clock.
 */
using System;
using Com.Elroria.Riftworlds.Protobuf.Basic;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.RiftWorldsClient.Dungeon.Model;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Console.Commands.Server
{
    internal class DungeonCheatResponseCommand : Command<SendCheatResponse>
    {
        public override void Execute(SendCheatResponse data)
        {
            var dungeonProgress = ModelRegistry.Get<DungeonProgressModel>();
            // When the response carries no server time, the model is left unchanged.
            if (data.CurrentServerTime != null)
            {
                var expirationTimestamp = dungeonProgress.ExpirationTimestamp;
                var diff = expirationTimestamp - data.CurrentServerTime.Value;
                // Example: an expiration of 1000 and a server time of 900 leave 100; with a local
                // time of 950, the stored expiration becomes 1050.
                dungeonProgress.ExpirationTimestamp = DateTimeHelper.ToUnixTime(DateTime.UtcNow) + diff;
            }
        }
    }
}
