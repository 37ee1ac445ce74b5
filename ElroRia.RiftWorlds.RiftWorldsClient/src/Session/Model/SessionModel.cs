using System;
using Elroria.Core.Tracking;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Model;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.RiftWorldsClient.Version.Model;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Session.Model
{
    /// <summary>
    /// Model to define session information
    /// </summary>
    /// <seealso cref="ElroRia.RiftWorlds.Communication.Model.BaseModel" />
    public class SessionModel : BaseModel
    {
        #region Properties

        internal const string SessionCountPreferenceKey = "SessionCount";
        internal const string LastVersionDatePreferenceKey = "LastVersionDate";

        /// <summary>
        /// Gets the number of the current session. Returns 1 for the first session of the user else any positive .
        /// </summary>
        public int SessionCount { get; internal set; }

        public int LastVersionDate { get; internal set; }

        /// <summary>
        /// Gets the time the current session was started.
        /// </summary>
        public DateTime SessionStart { get; private set; }

        /// <summary>
        /// Gets the random id of the current session.
        /// </summary>
        public int SessionId { get; private set; }


        #endregion Properties

        #region Methods

        public SessionModel()
        {
            // 1 means first session. UpdateSessionInfoCommand raises it when a stored count
            // exists.
            SessionCount = 1;
            SessionStart = DateTime.UtcNow;
            // The id is random per start and is not derived from SessionCount.
            SessionId = RandomHelper.RandomInt( int.MaxValue );
        }

        /// <summary>
        /// The length of the current session in milliseconds
        /// </summary>
        public int SessionLength
        {
            // The int cast overflows after about 24.8 days of continuous play.
            get { return (int) ( DateTime.UtcNow - SessionStart ).TotalMilliseconds; }
        }

        public SessionType SessionType
        {
            get
            {
                // Count 1 wins over any version comparison.
                if ( SessionCount == 1 )
                {
                    return SessionType.First;
                }

                var currentVersionDate = ModelRegistry.Get<VersionInfoModel>().VersionDate;
                // Different dates yield Update and equal dates yield Standard. LastVersionDate is
                // the value stored by the previous start.
                if ( currentVersionDate != LastVersionDate )
                {
                    return SessionType.Update;
                }

                return SessionType.Standard;
            }
        }


        #endregion Methods
    }
}
