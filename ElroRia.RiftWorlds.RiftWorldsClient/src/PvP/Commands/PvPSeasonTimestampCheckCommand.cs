/*
 * Checks whether the PvP season has expired and, if it has, marks the cached leaderboards as
 * outdated and requests new PvP progress data. Nothing happens until the progress has loaded and
 * holds a season end timestamp greater than zero.
 */
using System;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Signals.Server;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Commands
{
    class PvPSeasonTimestampCheckCommand : Command<float, float>
    {
        public override void Execute(float timeInterval, float unscaledTime)
        {
            PvPProgressModel currentProgressModel = ModelRegistry.Get<PvPProgressModel>();

            if (currentProgressModel.CurrentState != PvPProgressLoadingStates.Loaded)
            {
                return;
            }

            int seasonEndTiemstamp = currentProgressModel.Progress.SeasonExprirationTimestamp;

            if (seasonEndTiemstamp <= 0)
            {
                return;
            }

            // The check compares Unix time in UTC: with a season end of 1000, for example, a
            // current time of 1000 or later triggers the refresh.
            var currentUnixTimestamp = DateTimeHelper.ToUnixTime(DateTime.UtcNow);

            if (currentUnixTimestamp >= seasonEndTiemstamp)
            {
                ServiceRegistry.Get<PvPLeaderboardService>().SetLeaderboardModelsOutdated();
                SignalRegistry.Get<PvPProgressDataRequestSignal>().Dispatch();
            }
        }
    }
}
