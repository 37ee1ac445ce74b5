/*
 * Routes categorized log messages to registered handlers, filtered per category by a maximum
 * level. The static constructor sizes the level table from LogCategory.Count, sets every category
 * to 5 and registers Console.WriteLine for info, warnings and errors, so output reaches the
 * console before any setup. Each output call checks the level first. It then passes a timestamped
 * string to the plain handlers and the raw category, level and message to the full handlers. The
 * convenience overloads all funnel into the three (category, int level, message) methods, and
 * LogHelper adds a UDP sender as one more plain handler.
 */
using System;
using System.Text;

namespace ElroRia.RiftWorlds.GeneralUtilities.Logging
{
    /// <summary>
    /// Count must stay last: its value sizes the level table, so new categories go before it.
    /// Holds the names of both former copies and every name callers use.
    /// </summary>
    public enum LogCategory : byte
    {
        All,
        CreateDevFiles,
        NetLib,
        Chat,
        Communication,
        FileSystem,
        Heartbeat,
        Heightfield,
        Instancing,
        Land,
        Login,
        MachineSetup,
        Manifest,
        MessageObjects,
        PubSub,
        SCS,
        SCT,
        User,
        General,
        Networking,
        Database,
        Content,
        UI,
        Balancing,
        Skills,
        Time,
        Tracking,
        Cheat,
        Payments,
        Unity,
        Tutorial,
        CoreLoop,
        Migration,
        SceneLoad,
        ACCOUNT,
        ADVERTISING,
        API,
        APPLICATION,
        ARCHITECTURE,
        AnimationLog,
        Application,
        ApplicationFlow,
        BALANCING,
        BI_DATA,
        BUSINESS,
        Battle,
        CheatMenu,
        Client,
        Command,
        Config,
        ContentDownload,
        ContentGate,
        Core,
        Crafting,
        DEFAULT_RW,
        Data,
        DataCenter,
        Default,
        EconomyBehavior,
        Energy,
        Fight,
        Framework,
        GENERAL,
        GENERAL_LOG,
        GENERAL_UTILITIES,
        Gacha,
        GameConfiguration,
        GameData,
        GameLogic,
        GamePlay,
        Gameplay,
        HitLog,
        IngameCurrency,
        Init,
        InitializationSystem,
        Local,
        MODEL,
        MODELS,
        Model,
        NETWORK,
        NETWORKING,
        NONE,
        Network,
        News,
        Objects,
        PAYMENTS,
        PLAYER,
        PLAYGROUND,
        PVE,
        PVP,
        Persistence,
        Player,
        PlayerData,
        Popup,
        Prime,
        PvE,
        QA,
        Quest,
        Rewards,
        Rune,
        Runtime,
        SCREENS,
        SERVER,
        SERVICES,
        SOCIAL,
        Server,
        ServerSync,
        Service,
        ServiceLayer,
        Services,
        Shop,
        SkillSystem,
        Startup,
        System,
        Teams,
        UIBattle,
        UICommunication,
        UNITY,
        Ui,
        Ultimate,
        Uncategorized,
        Unknown,
        VersionCheck,
        Window,
        gameData,
        primeEvent,
        HeroProgression,
        Last,
        Count
    };

    /// <summary>
    /// Receives the finished text from FormatMessage, with elapsed time, category and level already
    /// prefixed.
    /// </summary>
    public delegate void InfoDelegate(string msg);

    /// <summary>
    /// Receives the message without the time and category prefix, leaving any formatting to the
    /// handler.
    /// </summary>
    public delegate void InfoFullDelegate(LogCategory category, int level, string msg);

    public class Log
    {
        /// <summary>
        /// EnableUdpLogging reads this as the UDP prefix, so it must be set before that call to
        /// take effect.
        /// </summary>
        public static string ProgramName = "";

        /// <summary>
        /// Indexed by the category's numeric value; a message passes when its level is at or below
        /// its category's entry. Passing LogCategory.Count itself indexes one past the end and
        /// throws IndexOutOfRangeException.
        /// </summary>
        private static int[] maxLogLevelShown;

        static Log()
        {
            startupTime = DateTime.UtcNow;

            int tSize = (int)LogCategory.Count;

            maxLogLevelShown = new int[tSize];
            // With 5 as the limit, levels 0 to 5 pass in every category, Trace included, until
            // SetLogLevel lowers one.
            SetLogLevelAll(5);
            RegisterInfoHandler(Console.WriteLine);
            RegisterWarningHandler(Console.WriteLine);
            RegisterErrorHandler(Console.WriteLine);
        }

        #region Delegates

        private static event InfoDelegate OnInfo;
        private static event InfoFullDelegate OnFullInfo;
        /// <summary>
        /// Events keep duplicates: registering the same handler twice makes every message reach it
        /// twice.
        /// </summary>
        public static void RegisterInfoHandler(InfoDelegate newHandler)
        {
            OnInfo += newHandler;
        }
        public static void RegisterInfoHandler(InfoFullDelegate newHandler)
        {
            OnFullInfo += newHandler;
        }

        private static event InfoDelegate OnWarning;
        private static event InfoFullDelegate OnFullWarning;
        public static void RegisterWarningHandler(InfoDelegate newHandler)
        {
            OnWarning += newHandler;
        }
        public static void RegisterWarningHandler(InfoFullDelegate newHandler)
        {
            OnFullWarning += newHandler;
        }

        private static event InfoDelegate OnError;
        private static event InfoFullDelegate OnFullError;
        public static void RegisterErrorHandler(InfoDelegate newHandler)
        {
            OnError += newHandler;
        }
        public static void RegisterErrorHandler(InfoFullDelegate newHandler)
        {
            OnFullError += newHandler;
        }

        #endregion


        #region Output Functions

        public static void Info(LogCategory category, int level, string message)
        {
            // Higher numbers are filtered first: with the limit set to 2, level 1 passes and level
            // 3 is dropped.
            if (level <= maxLogLevelShown[(int)category])
            {
                // The string is built only when a plain handler exists, so setups with only full
                // handlers skip the formatting cost.
                if (OnInfo != null)
                {
                    string text = FormatMessage(category, level, message);
                    OnInfo(text);
                }
                if (OnFullInfo != null)
                {
                    OnFullInfo(category, level, message);
                }
            }
        }

        public static void Warning(LogCategory category, int level, string message) {
            if (level <= maxLogLevelShown[(int)category]) {
                if (OnWarning != null) {
                    string text = FormatMessage(category, level, message);
                    OnWarning(text);
                }
                if (OnFullWarning != null) {
                    OnFullWarning(category, level, message);
                }
            }
        }

        public static void Error(LogCategory category, int level, string message) {
            if (level <= maxLogLevelShown[(int)category]) {
                if (OnError != null) {
                    string text = FormatMessage(category, level, message);
                    OnError(text);
                }
                if (OnFullError != null) {
                    OnFullError(category, level, message);
                }
            }
        }

        // The forms below are the ones callers use besides (category, int level, message): a level
        // given as an enum member, no level (level 0), the calling object as context, and Trace.
        public static void Info<TLevel>(LogCategory category, TLevel level, string message) where TLevel : struct, Enum
        {
            // Convert.ToInt32 takes the enum's underlying value; a member outside int range throws
            // OverflowException.
            Info(category, Convert.ToInt32(level), message);
        }

        public static void Warning<TLevel>(LogCategory category, TLevel level, string message) where TLevel : struct, Enum
        {
            Warning(category, Convert.ToInt32(level), message);
        }

        public static void Error<TLevel>(LogCategory category, TLevel level, string message) where TLevel : struct, Enum
        {
            Error(category, Convert.ToInt32(level), message);
        }

        public static void Info(LogCategory category, string message)
        {
            // Level 0 passes unless the category's limit has been set below 0.
            Info(category, 0, message);
        }

        public static void Warning(LogCategory category, string message)
        {
            Warning(category, 0, message);
        }

        public static void Error(LogCategory category, string message)
        {
            Error(category, 0, message);
        }

        public static void Info(LogCategory category, object context, string message)
        {
            // Prefixes the runtime type's short name, e.g. 'Player: moved'; a null context throws
            // NullReferenceException.
            Info(category, 0, context.GetType().Name + ": " + message);
        }

        public static void Warning(LogCategory category, object context, string message)
        {
            Warning(category, 0, context.GetType().Name + ": " + message);
        }

        public static void Error(LogCategory category, object context, string message)
        {
            Error(category, 0, context.GetType().Name + ": " + message);
        }

        public static void Trace(LogCategory category, string message)
        {
            // Level 5 equals the default limit, so Trace output shows until its category is set to
            // 4 or lower.
            Info(category, 5, message);
        }

        #endregion

        #region Logging Level Helpers

        public static void SetLogLevel(LogCategory category, int maxLevel)
        {
            // Sets only this category's entry; LogCategory.All has its own slot and changes no
            // other, which is what SetLogLevelAll is for.
            maxLogLevelShown[(int)category] = maxLevel;
        }

        public static void SetLogLevelAll(int maxLevel)
        {
            for (int i = 0; i < maxLogLevelShown.Length; i++)
            {
                maxLogLevelShown[i] = maxLevel;
            }
        }

        /// <summary>
        /// Applies the same test as the output methods, so a caller can skip building a costly
        /// message that would be dropped.
        /// </summary>
        public static bool CheckLevel(LogCategory category, int level) {
            return level <= maxLogLevelShown[(int)category];
        }

        #endregion

        #region Prefix Support

        /// <summary>
        /// Elapsed time is written as whole minutes, two-digit seconds and three-digit
        /// milliseconds. For 75.042 s after startup, category FileSystem and level 1 this gives
        /// '1:15:042 [FileSystem(1)] text'. Minutes don't wrap at the hour, so 61 minutes prints as
        /// '61:...'.
        /// </summary>
        private static string FormatMessage(LogCategory category, int level, string rawMessage)
        {
            TimeSpan timeSinceStartup = DateTime.UtcNow - startupTime;
            var sb = new StringBuilder();
            sb.Append((int)timeSinceStartup.TotalMinutes);
            sb.Append(":");
            int seconds = timeSinceStartup.Seconds;
            if (seconds <= 9) sb.Append("0");
            sb.Append(seconds);
            sb.Append(":");
            int ms = timeSinceStartup.Milliseconds;
            if (ms <= 9) sb.Append("00");
            else if (ms <= 99) sb.Append("0");
            sb.Append(ms);

            sb.Append(" [");
            sb.Append(category.ToString());
            sb.Append("(");
            sb.Append(level);
            sb.Append(")] ");
            sb.Append(rawMessage);
            return sb.ToString();
        }

        /// <summary>
        /// Set in the static constructor, which runs before any Log member is used, so
        /// FormatMessage always has a start point.
        /// </summary>
        private static DateTime startupTime;

        #endregion
    }

    public static class LogHelper
    {
        static UdpLogger udpLogger;

        /// <summary>
        /// The null check registers the sender only once, however often this is called, and the
        /// console handlers stay registered beside it. The prefix is Log.ProgramName as it stands
        /// at the first call.
        /// </summary>
        public static void EnableUdpLogging()
        {
            if (udpLogger == null)
            {
                udpLogger = new UdpLogger(Log.ProgramName);
                Log.RegisterInfoHandler(udpLogger.Send);
                Log.RegisterWarningHandler(udpLogger.Send);
                Log.RegisterErrorHandler(udpLogger.Send);
            }
        }
    }
}
