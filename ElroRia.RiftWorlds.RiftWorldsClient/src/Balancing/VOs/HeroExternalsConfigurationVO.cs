/*
 * Serializable presentation settings for a hero: healthbar offset, prefab path and drop-phase
 * scaling.
 */
using System;
using ElroRia.RiftWorlds.GeneralUtilities.MathHelper;
using ElroRia.RiftWorlds.RiftWorldsClient.Helpers;
namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs
{
	[Serializable]
	public class HeroExternalsConfigurationVO
	{
		public RVector3 PositionHealthbar;

		[AssetPath(AssetTypes.Prefab, true)]
		public string PathPrefab;

		/// <summary>
		/// Defaults to 1 when the data leaves it unset.
		/// </summary>
		public float DropPhaseScalingFactor = 1f;
	}
}
