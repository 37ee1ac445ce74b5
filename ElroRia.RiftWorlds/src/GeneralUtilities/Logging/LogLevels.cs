namespace ElroRia.RiftWorlds.GeneralUtilities.Logging
{
	/// <summary>
	/// The level and sub-category enums that callers pass where Log takes its level; each counts
	/// from 0, the most important.
	/// </summary>
	public enum LogSubCategory { Content, Setup, Gateway, Sequence }

	public enum LogVerbosity { COMPLETE, INTERMEDIATE }

	public enum LogType { CLIENT_ACTION, BATTLE_ACTION, CLIENT_ERROR, Other }

	public enum LogFilter { RuneSystemLogging, ConfigError }

	public enum Module { Battle, Battlefield }

	public enum Category { Player, NetworkMessage }

	public enum LogGroup { Analytics, New_Account }

	public enum LogTag { ADVERTISING_MODULE, NETWORKING }

	public enum LogSubSystem { Init, Default }

	public enum LogPriority { NOTICE, Temprorary }

	public enum LogPrio { Info }

	public enum LogContent { FACEBOOK, LOAD }

	public enum GameLog { ETransferData, EUI }

	public enum LogError { NotLoaded }

	public enum LogLayer { Infrastructure }

	public enum LogLevelVerbose { Entries }

	public enum LogMessages { DictionaryValueNotFound }

	public static class LogCode
	{
		public enum Network { CONNECTION_ATTEMPT }

		public enum Config { INVALID_KEY }
	}

	/// <summary>
	/// Categories named by the game system that logs them.
	/// </summary>
	public static class GameLogStack
	{
		public const LogCategory HeroProgression = LogCategory.HeroProgression;
		public const LogCategory Quest = LogCategory.Quest;
	}
}
