/*
 * Loads all battle layouts once, in the constructor, from the registered
 * IBattleLayoutConfigurationProvider and indexes them by Id for lookup or listing.
 */
using System;
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services
{
	public class BattleLayoutConfigurationService : BaseService
	{
		private readonly Dictionary<int, BattleLayoutVO> levelLayouts;

		public BattleLayoutConfigurationService()
		{
			levelLayouts = new Dictionary<int, BattleLayoutVO>();

			var layoutConfigurations = ExternalDependenciesRegistry.Get<IBattleLayoutConfigurationProvider>().LoadBattleLayouts();
			
			// Dictionary.Add throws on a repeated Id, so duplicate layouts make construction fail.
			foreach (var layoutVO in layoutConfigurations)
				levelLayouts.Add(layoutVO.Id, layoutVO);
		}

		public BattleLayoutVO GetLayoutVO(int layoutId)
		{
			if (levelLayouts.TryGetValue(layoutId, out var value))
				return value;
			// Unknown ids throw instead of returning null.
			throw new Exception($"[BattleLayoutConfigurationService] No layout found for id '{layoutId}'!");
		}

		public InternalList<BattleLayoutVO> GetAllConfigurations()
		{
			// A new array is built on each call, so callers can't change the dictionary through
			// it; order follows dictionary enumeration.
			var values = new BattleLayoutVO[levelLayouts.Count];
			levelLayouts.Values.CopyTo(values, 0);
			return new InternalList<BattleLayoutVO>(values);
		}
	}
}
