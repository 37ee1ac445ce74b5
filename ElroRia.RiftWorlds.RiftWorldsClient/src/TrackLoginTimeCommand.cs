/*
 * Records the login time only for the first connection. When ServerTrackingModel.ConnectionCount
 * is exactly 1, it stores the session length in LoginStatsModel and sends the mobile login-time
 * tracking event; otherwise it does nothing.
 */
#region Using Clauses

using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Tracking;
using ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Session.Model;
using System;

#endregion

namespace ElroRia.RiftWorlds.RiftWorldsClient
{
    class TrackLoginTimeCommand : Command
    {
        #region Public Members
        public override void Execute()
        {
            ServerTrackingModel serverTrackingModel = ModelRegistry.Get<ServerTrackingModel>();
            SessionModel sessionModel = ModelRegistry.Get<SessionModel>();
            if (serverTrackingModel.ConnectionCount == 1)
            {
                // Rounding to one decimal and then casting truncates the result: 1234.56 becomes
                // 1234.6 and then 1234.
                ModelRegistry.Get<LoginStatsModel>().LoginTimeInMs = (int)Math.Round((double)sessionModel.SessionLength, 1);
                TrackingEventHelper.TrackMobileLoginTime();
            }
        }
        #endregion
    }
}
