/*
 * Runs once per app start through UpdateSessionInfoSignal: it derives the current session number
 * and the previous start's version date from local key-value storage, then writes the new session
 * count and the current version date back. The read of the old version date must happen before it
 * is overwritten, because SessionModel.SessionType compares it with the current version date to
 * tell a first, updated or standard session apart.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Persistence.Local.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Session.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Version.Model;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Session.Commands
{
    /// <summary>
    /// Read session info from preferences, increase session count and update preferences
    /// </summary>
    /// <seealso cref="ElroRia.RiftWorlds.Communication.Commands.Command" />
    internal class UpdateSessionInfoCommand : Command
    {
        public override void Execute()
        {
            var sessionModel = ModelRegistry.Get<SessionModel>();
            var localStorage = ExternalDependenciesRegistry.Get<ILocalKeyValueStorageProvider>();

            // When bootstrap was executed before there should be info about the session count in local preferences
            if ( localStorage.HasKey( SessionModel.SessionCountPreferenceKey ) )
            {
                var previousSessionCount = localStorage.GetInt( SessionModel.SessionCountPreferenceKey, 0 );
                // Example: a stored count of 4 makes this session 5.
                sessionModel.SessionCount = previousSessionCount + 1;
            }

            // Loaded before the write below replaces it with the current version date; swapping
            // the order would make SessionType never report Update.
            sessionModel.LastVersionDate = localStorage.GetInt( SessionModel.LastVersionDatePreferenceKey, 0 );

            localStorage.SetInt( SessionModel.SessionCountPreferenceKey, sessionModel.SessionCount );
            localStorage.SetInt( SessionModel.LastVersionDatePreferenceKey, ModelRegistry.Get<VersionInfoModel>().VersionDate );
            Log.Info( LogCategory.GameConfiguration, "Updating session info. Current session id: " + sessionModel.SessionCount + " session type " + sessionModel.SessionType );
        }
    }
}
