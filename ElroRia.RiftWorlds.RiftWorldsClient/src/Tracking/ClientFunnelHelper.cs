/*
 * Turns client lifecycle points into "client funnel" analytics events, each named by a fixed step
 * string such as "USER_LOGIN_START" or "GAME_JOINED". Public entry points map initialization
 * states, auth states, session start and app pause/resume onto those names and pass them to
 * TrackClientFunnel. TrackClientFunnel queues SendFunnelEvent on the main thread, where the event
 * is built from device and session models, numbered and handed to the tracking provider. Two
 * pieces of static state are shared across all callers: the running step counter and the joined
 * flag that decides between a join and a rejoin. The first join also schedules six delayed
 * play-time events.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Device.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Session.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Tracking.External;
using Elroria.Core.Tracking;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tracking
{
    /// <summary>
    /// Static funnel tracker; its counters live for the whole process, not per login.
    /// </summary>
    public static class ClientFunnelHelper
    {
        /// <summary>
        /// Incremented before each send, so the first event of a run carries 1.
        /// </summary>
        private static int clientFunnelStepsThisSession;
        /// <summary>
        /// Set once, so only the first completed initialization counts as a join and starts the
        /// play-time marks.
        /// </summary>
        private static bool hasJoinedGame;

        /// <summary>
        /// Used both to build and send events in SendFunnelEvent and, through IsInitialized, to
        /// gate the pause and resume events.
        /// </summary>
        private static readonly ITrackingProvider trackingProvider;

        #region Static Constructor
        static ClientFunnelHelper()
        {
            // Resolved once when the class is first touched; the provider must be registered
            // before any funnel call.
            trackingProvider = ExternalDependenciesRegistry.Get<ITrackingProvider>();
        }
        #endregion

        #region Send Event Methods

        /// <summary>
        /// Goes through the same deferred path as every other step, so CLIENT_START carries step 1
        /// only if nothing else was dispatched before it.
        /// </summary>
        public static void SessionStart()
        {
            TrackClientFunnel("CLIENT_START");
        }

        private static void SendFunnelEvent(string stateName)
        {
            // Asks the provider for a fresh ClientFunnel event; the lines below fill in its
            // funnel-specific fields.
            var clientFunnel = trackingProvider.GetEvent<ClientFunnel>();

            // Read at send time, so a language change between the call and the dispatch shows up
            // in the event.
            clientFunnel.Device_language_code = ModelRegistry.Get<DeviceInfoModel>().DeviceLanguage;
            // The step count is taken when the event is built on the main thread, so it follows
            // dispatch order, not call order.
            clientFunnel.Gamestate_count_session = ++clientFunnelStepsThisSession;
            // The name is sent exactly as the caller passed it; this method does not check it.
            clientFunnel.Gamestate_name = stateName;
            // The three session fields come from the SessionModel as it is when the queued action
            // runs, not when TrackClientFunnel was called.
            clientFunnel.Session_count = ModelRegistry.Get<SessionModel>().SessionCount;
            clientFunnel.Session_type_name = ModelRegistry.Get<SessionModel>().SessionType.ToString();
            clientFunnel.Session_length_ms = ModelRegistry.Get<SessionModel>().SessionLength;

            Log.Info(LogCategory.Unknown, LogGroup.Analytics, string.Format("Tracking ClientFunnel event: {0}", stateName));

            // Shared fields are filled in here before the event is handed to the provider.
            TrackingEventHelper.SetupEvent(clientFunnel);

            // Comes after SetupEvent, so the event sent carries both the funnel fields and the
            // shared fields.
            trackingProvider.Track(clientFunnel);
        }

        /// <summary>
        /// Every funnel event is marshalled to the main thread, so callers on any thread may use
        /// this and sending is deferred.
        /// </summary>
        public static void TrackClientFunnel(string stateName)
        {
            // The lambda captures only stateName, so every model read and the counter increment
            // happen later on the main thread. For example, if a worker thread calls with "A" and
            // then the main thread calls with "B", each event's number follows the order in which
            // the dispatcher runs the two actions.
            ServiceRegistry.Get<ThreadDispatcherService>().DispatchOnMainThread(
                () =>
                {
                    ClientFunnelHelper.SendFunnelEvent(stateName);
                }
            );
        }

        #endregion

        /// <summary>
        /// This is used for initialization.
        /// </summary>
        public static void TrackInitSequenceState(InitializationStates state, bool eventFinished)
        {
            // States with no case or an empty case send nothing.
            switch (state)
            {
                // Each handled state follows the same rule: eventFinished false sends the "_START"
                // name and true sends the "_END" name; for example, (CheckingVersion, true) sends
                // "VERSION_CHECK_END".
                case InitializationStates.CheckingVersion:
                    {
                        if (eventFinished)
                        {
                            TrackClientFunnel("VERSION_CHECK_END");
                        }
                        else
                        {
                            TrackClientFunnel("VERSION_CHECK_START");
                        }
                        break;
                    }
                case InitializationStates.DownloadingContent:
                    {
                        break;
                    }
                // Sends login events under "USER_LOGIN_*", which are separate from the
                // "INTERNAL_LOGIN_*" names that TrackAuthState sends.
                case InitializationStates.LoggingIn:
                    {
                        if (eventFinished)
                        {
                            TrackClientFunnel("USER_LOGIN_END");
                        }
                        else
                        {
                            TrackClientFunnel("USER_LOGIN_START");
                        }

                        break;
                    }
                case InitializationStates.LoadingPlayerData:
                    {
                        if (eventFinished)
                        {
                            TrackClientFunnel("LOAD_PLAYER_DATA_END");
                        }
                        else
                        {
                            TrackClientFunnel("LOAD_PLAYER_DATA_START");
                        }

                        break;
                    }
                case InitializationStates.LoadingLocalContent:
                    {
                        if (eventFinished)
                        {
                            TrackClientFunnel("LOAD_LOCAL_CONTENT_END");
                        }
                        else
                        {
                            TrackClientFunnel("LOAD_LOCAL_CONTENT_START");
                        }

                        break;
                    }
                // The event name does not follow the enum name here: LoadingHeroData is reported
                // as "LOAD_PLAYER_HERO_COLLECTION_START" or "_END".
                case InitializationStates.LoadingHeroData:
                    {
                        if (eventFinished)
                        {
                            TrackClientFunnel("LOAD_PLAYER_HERO_COLLECTION_END");
                        }
                        else
                        {
                            TrackClientFunnel("LOAD_PLAYER_HERO_COLLECTION_START");
                        }

                        break;
                    }
                case InitializationStates.LoadingRuneData:
                    {
                        if (eventFinished)
                        {
                            TrackClientFunnel("LOAD_RUNE_DATA_END");
                        }
                        else
                        {
                            TrackClientFunnel("LOAD_RUNE_DATA_START");
                        }

                        break;
                    }
                case InitializationStates.LoadingTeamData:
                    {
                        if (eventFinished)
                        {
                            TrackClientFunnel("LOAD_TEAM_DATA_END");
                        }
                        else
                        {
                            TrackClientFunnel("LOAD_TEAM_DATA_START");
                        }

                        break;
                    }
                // Reported as "LOAD_PVE_PROGRESS_*", without the "_DATA" part of the enum name.
                case InitializationStates.LoadingPveProgressData:
                    {
                        if (eventFinished)
                        {
                            TrackClientFunnel("LOAD_PVE_PROGRESS_END");
                        }
                        else
                        {
                            TrackClientFunnel("LOAD_PVE_PROGRESS_START");
                        }

                        break;
                    }
                case InitializationStates.LoadingShopData:
                    {
                        if (eventFinished)
                        {
                            TrackClientFunnel("LOAD_SHOP_DATA_END");
                        }
                        else
                        {
                            TrackClientFunnel("LOAD_SHOP_DATA_START");
                        }

                        break;
                    }
                // The dungeon and PvP progress loads send no funnel step. Each call still passes
                // through here, so adding names later would start numbering them among the other
                // steps.
                case InitializationStates.LoadingDungeonProgressData:
                    {
                        break;
                    }
                case InitializationStates.LoadingPvpProgressData:
                    {
                        break;
                    }
                case InitializationStates.Completed:
                {
                    // Completion is tracked on the start call, not the finish call.
                    if (!eventFinished)
                    {
                        // A call with (Completed, true) sends nothing, so each start call for
                        // Completed yields one join or rejoin event.
                        TrackInitializationCompleted();
                    }

                    break;
                }
            }
        }

        /// <summary>
        /// Later completions send a rejoin event and do not schedule play-time marks again.
        /// </summary>
        private static void TrackInitializationCompleted()
        {
            // Nothing in this class resets the flag, so in one process the first completion gives
            // "GAME_JOINED" and every later one gives "GAME_REJOINED".
            if (!hasJoinedGame)
            {
                // The flag is set on the calling thread before the event is queued, so a second
                // completion arriving before the first event is sent still counts as a rejoin.
                hasJoinedGame = true;
                TrackClientFunnel("GAME_JOINED");

                // Runs only on the first join, so the play-time events are not scheduled twice.
                TrackPlayTime();
            }
            else
            {
                TrackClientFunnel("GAME_REJOINED");
            }
        }

        /// <summary>
        /// Delays are in seconds of unscaled time, e.g. 10 * 60 is 600 seconds; the marks are
        /// scheduled once, after the first join.
        /// </summary>
        private static void TrackPlayTime()
        {
            // Six marks are scheduled at 60, 120, 180, 240, 300 and 600 seconds. Each callback
            // goes through TrackClientFunnel, so the play-time events are also sent from the main
            // thread and get step numbers in the order they are dispatched.
            TimedActionHelper.GameActionInUnscaled(() =>
            {
                TrackClientFunnel("PLAY_TIME_1_MINUTE");
            }, 1 * 60);

            TimedActionHelper.GameActionInUnscaled(() =>
            {
                TrackClientFunnel("PLAY_TIME_2_MINUTES");
            }, 2 * 60);

            TimedActionHelper.GameActionInUnscaled(() =>
            {
                TrackClientFunnel("PLAY_TIME_3_MINUTES");
            }, 3 * 60);

            TimedActionHelper.GameActionInUnscaled(() =>
            {
                TrackClientFunnel("PLAY_TIME_4_MINUTES");
            }, 4 * 60);

            TimedActionHelper.GameActionInUnscaled(() =>
            {
                TrackClientFunnel("PLAY_TIME_5_MINUTES");
            }, 5 * 60);

            TimedActionHelper.GameActionInUnscaled(() =>
            {
                // The last mark jumps from 5 to 10 minutes (10 * 60 = 600 seconds). No marks are
                // scheduled between 300 and 600 seconds.
                TrackClientFunnel("PLAY_TIME_10_MINUTES");
            }, 10 * 60);
        }

        #region Auth

        /// <summary>
        /// Each auth step sends a start event, then an end event once it finishes; other states
        /// send nothing.
        /// </summary>
        public static void TrackAuthState(AuthStates state, bool eventFinished)
        {
            // The switch has no default case, so any state not listed below falls through and
            // sends nothing.
            switch (state)
            {
                // Registering maps to "USER_REGISTER_START" when eventFinished is false and to
                // "USER_REGISTER_END" when it is true.
                case AuthStates.Registering:
                {
                    if (eventFinished)
                    {
                        TrackClientFunnel("USER_REGISTER_END");
                    }
                    else
                    {
                        TrackClientFunnel("USER_REGISTER_START");
                    }

                    break;
                }
                // The token and challenge requests are tracked as separate pairs, so a flow that
                // uses both adds four steps to the session count.
                case AuthStates.AuthTokenRequested:
                {
                    if (eventFinished)
                    {
                        TrackClientFunnel("AUTH_TOKEN_REQUEST_END");
                    }
                    else
                    {
                        TrackClientFunnel("AUTH_TOKEN_REQUEST_START");
                    }

                    break;
                }
                case AuthStates.AuthChallengeRequested:
                {
                    if (eventFinished)
                    {
                        TrackClientFunnel("AUTH_CHALLENGE_REQUEST_END");
                    }
                    else
                    {
                        TrackClientFunnel("AUTH_CHALLENGE_REQUEST_START");
                    }

                    break;
                }
                // Uses "INTERNAL_LOGIN_*", which is distinct from the "USER_LOGIN_*" steps sent
                // during initialization.
                case AuthStates.InternalLoginStarted:
                {
                    if (eventFinished)
                    {
                        TrackClientFunnel("INTERNAL_LOGIN_END");
                    }
                    else
                    {
                        TrackClientFunnel("INTERNAL_LOGIN_START");
                    }

                    break;
                }
            }
        }

        #endregion

        #region Lifecycle
        /// <summary>
        /// Sends "APP_GOES_BACKGROUND" through the usual deferred path, so the event goes out only
        /// when the main-thread dispatcher runs the queued action.
        /// </summary>
        internal static void TrackApplicationPause()
        {
            // Pause and resume are dropped until the provider reports it is initialized.
            if (trackingProvider.IsInitialized)
            {
                TrackClientFunnel("APP_GOES_BACKGROUND");
            }
        }

        internal static void TrackApplicationResume()
        {
            // The check is made on the calling thread when the call happens. If the provider
            // becomes initialized later, the earlier transitions are not sent afterwards.
            if (trackingProvider.IsInitialized)
            {
                TrackClientFunnel("APP_GOES_FOREGROUND");
            }
        }
        #endregion

    }
}
