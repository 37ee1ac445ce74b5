/*
 * Time helpers built on UTC Unix seconds: the current timestamp, the seconds left until a
 * timestamp with a floor of zero, and localized duration strings that show at most the two largest
 * units.
 */
using System;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.RiftWorldsClient.Localization.External;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Time.Services
{
	public class TimeService : BaseService
	{
		public long CurrentTimestamp
		{
			get { return DateTimeHelper.ToUnixTime(DateTime.UtcNow); }
		}

		public long GetDeltaInSeconds(long timestamp)
		{
			// Past timestamps clamp to 0. A timestamp 10 seconds ago gives 0, not -10.
			return Math.Max(0, timestamp - CurrentTimestamp);
		}

		public string FormatDuration(float seconds)
		{
			ILocalizationProvider localization = ExternalDependenciesRegistry.Get<ILocalizationProvider>();

			TimeSpan timeSpan = TimeSpan.FromSeconds(seconds);
			// Picks the largest nonzero unit plus the next one down. For example, 3725 seconds is
			// 1 hour, 2 minutes, 5 seconds, so label_time_hours gets 1 and 2 and the 5 seconds are
			// dropped.
			if (timeSpan.Days > 0)
			{
				return localization.Text("label_time_days", timeSpan.Days.ToString(), timeSpan.Hours.ToString());
			}
			if (timeSpan.Hours > 0)
			{
				return localization.Text("label_time_hours", timeSpan.Hours.ToString(), timeSpan.Minutes.ToString());
			}
			if (timeSpan.Minutes > 0)
			{
				return localization.Text("label_time_minutes", timeSpan.Minutes.ToString(), timeSpan.Seconds.ToString());
			}

			// Durations under one minute pass only the seconds value; 0 seconds still produces the
			// seconds label.
			return localization.Text("label_time_seconds", timeSpan.Seconds.ToString());
		}

		public string FormatDurationFromTimeStamp(long timestamp)
		{
			// The long delta converts implicitly to float, so a timestamp already reached formats
			// as 0 seconds.
			return FormatDuration(GetDeltaInSeconds(timestamp));
		}
	}
}
