/*
 * Times round trips with one stopwatch and reports their mean. Each Start must be followed by
 * Stop, which records the elapsed ms and resets the stopwatch so the next Start begins from zero.
 */
using ElroRia.RiftWorlds.Communication.Model;
using System.Diagnostics;
using System.Collections.Generic;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Model
{
	public class RoundTripStatsModel : BaseModel
	{
		private List<long> reportedPingTimerValues = new List<long>();
		private readonly Stopwatch pingTimer = new Stopwatch();

		public void Start()
		{
			pingTimer.Start();
		}

		public void Stop()
		{
			SaveRoundTripValue();
			pingTimer.Reset();
		}

		private void SaveRoundTripValue()
		{
			reportedPingTimerValues.Add(pingTimer.ElapsedMilliseconds);
		}

		public string GetRoundTime() 
		{
			if (reportedPingTimerValues.Count == 0)
			{
				return string.Empty;
			}
			
			long totalDuration = 0;

			for (int i = 0; i < reportedPingTimerValues.Count; i++)
			{
				totalDuration += reportedPingTimerValues[i];
			}

			// Integer division: samples of 30 and 45 give "37". With no samples the method returns
			// an empty string.
			return (totalDuration / reportedPingTimerValues.Count).ToString();
		}
	}
}
