// *******************************************************************
// Tracking States that are sent from the Client on Funnel states.
// *******************************************************************

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tracking
{
    /// <summary>
    /// String keys sent as tracking events for client funnel steps; most constants carry their own
    /// name as their value, so changing a string changes what tracking receives, while renaming
    /// only the constant does not.
    /// </summary>
    public static class ClientFunnelStates
    {
        public const string CLIENT_START = "CLIENT_START";

        /// <summary>
        /// Play time milestones at 1 to 5 minutes and then at 10; there is no constant for 6 to 9
        /// minutes.
        /// </summary>
        public const string PLAY_TIME_1_MINUTE = "PLAY_TIME_1_MINUTE";
        public const string PLAY_TIME_2_MINUTES = "PLAY_TIME_2_MINUTES";
        public const string PLAY_TIME_3_MINUTES = "PLAY_TIME_3_MINUTES";
        public const string PLAY_TIME_4_MINUTES = "PLAY_TIME_4_MINUTES";
        public const string PLAY_TIME_5_MINUTES = "PLAY_TIME_5_MINUTES";
        public const string PLAY_TIME_10_MINUTES = "PLAY_TIME_10_MINUTES";

        // Reconnection start/end indicate the initial login data is requested after connection to server lost
        public const string SERVER_RECONNECTION_START = "SERVER_RECONNECTION_START";
        public const string SERVER_RECONNECTION_END = "SERVER_RECONNECTION_END";

        /// <summary>
        /// The app moving to the foreground and to the background, tracked as a pair.
        /// </summary>
        public const string APP_GOES_FOREGROUND = "APP_GOES_FOREGROUND";
        public const string APP_GOES_BACKGROUND = "APP_GOES_BACKGROUND";

        /// <summary>
        /// Most steps below come as START and END pairs that share a prefix; adding a step means
        /// adding both constants.
        /// </summary>
        public const string SERVER_CONNECTION_START = "SERVER_CONNECTION_START";
        public const string SERVER_CONNECTION_END = "SERVER_CONNECTION_END";

        public const string VERSION_CHECK_START = "VERSION_CHECK_START";
        public const string VERSION_CHECK_END = "VERSION_CHECK_END";

        public const string USER_LOGIN_START = "USER_LOGIN_START";
        public const string USER_LOGIN_END = "USER_LOGIN_END";

        public const string USER_REGISTER_START = "USER_REGISTER_START";
        public const string USER_REGISTER_END = "USER_REGISTER_END";

        /// <summary>
        /// Auth token and auth challenge requests are tracked separately, each as a pair of its
        /// own.
        /// </summary>
        public const string AUTH_TOKEN_REQUEST_START = "AUTH_TOKEN_REQUEST_START";
        public const string AUTH_TOKEN_REQUEST_END = "AUTH_TOKEN_REQUEST_END";

        public const string AUTH_CHALLENGE_REQUEST_START = "AUTH_CHALLENGE_REQUEST_START";
        public const string AUTH_CHALLENGE_REQUEST_END = "AUTH_CHALLENGE_REQUEST_END";

        public const string INTERNAL_LOGIN_START = "INTERNAL_LOGIN_START";
        public const string INTERNAL_LOGIN_END = "INTERNAL_LOGIN_END";

        public const string PLAYER_DATA_REQUEST_START = "PLAYER_DATA_REQUEST_START";
        public const string PLAYER_DATA_REQUEST_END = "PLAYER_DATA_REQUEST_END";

        /// <summary>
        /// Content download is tracked in stages (initial, early, mid, everything and blocker),
        /// each with its own START and END.
        /// </summary>
        public const string DOWNLOAD_CONTENT_INITIAL_START = "DOWNLOAD_CONTENT_INITIAL_START";
        public const string DOWNLOAD_CONTENT_INITIAL_END = "DOWNLOAD_CONTENT_INITIAL_END";

        public const string DOWNLOAD_CONTENT_EARLY_START = "DOWNLOAD_CONTENT_EARLY_START";
        public const string DOWNLOAD_CONTENT_EARLY_END = "DOWNLOAD_CONTENT_EARLY_END";

        public const string DOWNLOAD_CONTENT_MID_START = "DOWNLOAD_CONTENT_MID_START";
        public const string DOWNLOAD_CONTENT_MID_END = "DOWNLOAD_CONTENT_MID_END";

        public const string DOWNLOAD_CONTENT_EVERYTHING_START = "DOWNLOAD_CONTENT_EVERYTHING_START";
        public const string DOWNLOAD_CONTENT_EVERYTHING_END = "DOWNLOAD_CONTENT_EVERYTHING_END";

        public const string DOWNLOAD_CONTENT_BLOCKER_START = "DOWNLOAD_CONTENT_BLOCKER_START";
        public const string DOWNLOAD_CONTENT_BLOCKER_END = "DOWNLOAD_CONTENT_BLOCKER_END";

        /// <summary>
        /// Loading local content is tracked apart from the downloads above.
        /// </summary>
        public const string LOAD_LOCAL_CONTENT_START = "LOAD_LOCAL_CONTENT_START";
        public const string LOAD_LOCAL_CONTENT_END = "LOAD_LOCAL_CONTENT_END";

        public const string LOAD_PLAYER_DATA_START = "LOAD_PLAYER_DATA_START";
        public const string LOAD_PLAYER_DATA_END = "LOAD_PLAYER_DATA_END";

        /// <summary>
        /// Loading of player data parts (hero collection, runes, team, PvE progress and shop data)
        /// is tracked with a START and END pair for each.
        /// </summary>
        public const string LOAD_PLAYER_HERO_COLLECTION_START = "LOAD_PLAYER_HERO_COLLECTION_START";
        public const string LOAD_PLAYER_HERO_COLLECTION_END = "LOAD_PLAYER_HERO_COLLECTION_END";

        public const string LOAD_RUNE_DATA_START = "LOAD_RUNE_DATA_START";
        public const string LOAD_RUNE_DATA_END = "LOAD_RUNE_DATA_END";

        public const string LOAD_TEAM_DATA_START = "LOAD_TEAM_DATA_START";
        public const string LOAD_TEAM_DATA_END = "LOAD_TEAM_DATA_END";

        public const string LOAD_PVE_PROGRESS_START = "LOAD_PVE_PROGRESS_START";
        public const string LOAD_PVE_PROGRESS_END = "LOAD_PVE_PROGRESS_END";

        public const string LOAD_SHOP_DATA_START = "LOAD_SHOP_DATA_START";
        public const string LOAD_SHOP_DATA_END = "LOAD_SHOP_DATA_END";

        /// <summary>
        /// Joining a game and rejoining one are sent as different events.
        /// </summary>
        public const string GAME_JOINED = "GAME_JOINED";
        public const string GAME_REJOINED = "GAME_REJOINED";
        
        public const string TUTORIAL_START = "TUTORIAL_START";
        /// <summary>
        /// A format template rather than a fixed key: the {0} placeholder is meant to be filled,
        /// for example with string.Format, so 3 gives TUTORIAL_STEP_START_3; if sent unfilled, the
        /// braces stay in the key.
        /// </summary>
        public const string TUTORIAL_STEP_START = "TUTORIAL_STEP_START_{0}";
        /// <summary>
        /// Closes the tutorial range opened by TUTORIAL_START.
        /// </summary>
        public const string TUTORIAL_FINISHED = "TUTORIAL_FINISHED";
    }
}
