/*
 * The prime time model adds its info record and exposes it as the generic prime info.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Model
{
	public class PrimeTimeModel : BasePrimeModel
	{
		public PrimeTimeInfoVO PrimeTimeInfo { get; internal set; }
		
		public override PrimeInfoVO GetPrimeInfo()
		{
			return PrimeTimeInfo;
		}
	}
}
