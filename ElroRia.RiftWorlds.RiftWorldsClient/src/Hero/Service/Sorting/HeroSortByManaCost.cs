/*
 * Compares heroes by the base mana value from their balancing configuration, in descending order.
 * Example: x at 5 against y at 3 returns -1, so under the usual comparer convention the higher
 * mana sorts first; equal values return 0. Each comparison makes two configuration lookups.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Service.Sorting
{
	public class HeroSortByManaCost : BaseComparer<HeroVO>
	{
		#region Implementation of BaseComparer

		public override int SortCriteria(HeroVO x, HeroVO y)
		{
			var xBalance = ServiceRegistry.Get<HeroConfigurationService>().GetHeroConfiguration(x.ConfigId).Balancing;
			var yBalance = ServiceRegistry.Get<HeroConfigurationService>().GetHeroConfiguration(y.ConfigId).Balancing;

			if(xBalance.BaseManaValue < yBalance.BaseManaValue)
			{
				return 1;
			}
			if(xBalance.BaseManaValue > yBalance.BaseManaValue)
			{
				return -1;
			}
			return 0;
		}

		#endregion
	}
}
