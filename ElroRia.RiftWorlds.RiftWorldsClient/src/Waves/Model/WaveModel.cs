/*
 * Holds the ordered wave list, a zero-based current index, and a flag for whether the current
 * wave's end conditions are resolved. Resetting clears the index, the flag and the list before new
 * waves are appended. After that, the index only moves forward.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;
using ElroRia.RiftWorlds.Communication.Model;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Waves.Model
{
	/// <summary>
	/// WaveModel.
	/// </summary>

	public class WaveModel : BaseModel
	{
		/// <summary>
		/// Indexes Waves directly, so it fails on an empty list or after NextWave has passed the
		/// end.
		/// </summary>
		public IWaveEntity CurrentWave { get { return Waves[currentWaveIndex]; } }
		public IList<IWaveEntity> Waves { get; internal set; }
		public bool IsInitialWave { get { return currentWaveIndex == 0; } }
		public int CurrentWaveNumber { get { return currentWaveIndex + 1; } }
		public int WaveCount { get { return Waves.Count; } }
		internal bool HasResolvedWaveEndConditions { get { return hasResolvedWaveEndConditions; } }
		private int currentWaveIndex;
		private bool hasResolvedWaveEndConditions;

		internal WaveModel()
		{
			Waves = new List<IWaveEntity>();
		}

		internal void WaveResolved()
		{
			hasResolvedWaveEndConditions = true;
		}

		internal void WaveStarted()
		{
			hasResolvedWaveEndConditions = false;
		}

		/// <summary>
		/// The index grows even past the end. For example, with 3 waves, moving from index 2 to 3
		/// returns false and leaves CurrentWave unusable until ReInitialize.
		/// </summary>
		internal bool NextWave()
		{
			currentWaveIndex++;
			if (currentWaveIndex >= Waves.Count)
			{
				return false;
			}
			return true;
		}

		internal void ReInitialize()
		{
			currentWaveIndex = 0;
			hasResolvedWaveEndConditions = false;
			Waves.Clear();
		}

		internal void AddWaves(IReadyOnlyList<IWaveEntity> waves)
		{
			for (int i = 0; i < waves.Count; i++)
			{
				Waves.Add(waves[i]);
			}
		}
	}
}
