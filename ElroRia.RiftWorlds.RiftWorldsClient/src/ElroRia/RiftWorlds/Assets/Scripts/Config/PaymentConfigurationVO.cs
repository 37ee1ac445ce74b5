/*
 * Serializable payment config whose string fields start empty rather than null.
 */
using System;

namespace ElroRia.RiftWorlds.Assets.Scripts.Config
{
	[Serializable]
	public class PaymentConfigurationVO
	{
		public int IconId;
		public string StoreId = string.Empty;
		public string LocaTag = string.Empty;
	}
}
