/*
 * Implements IPointEventConfigurationProvider by returning a new, empty IteratableDictionary on
 * every call, so any lookup made against its result finds no point event configuration.
 */
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.GeneralUtilities.Collections;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.impl;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Balancing.VOs;
	
namespace ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Balancing.Services.External.impl
{
	public class DummyPointEventConfigurationProvider : ExternalService, IPointEventConfigurationProvider
	{
		/// <summary>
		/// Each caller gets its own instance, and nothing is cached between calls.
		/// </summary>
		public IReadOnlyDictionary<int, PointEventConfigurationVO> GetPointEventConfigurations()
		{
			return new IteratableDictionary<int, PointEventConfigurationVO>();
		}
	}
}
