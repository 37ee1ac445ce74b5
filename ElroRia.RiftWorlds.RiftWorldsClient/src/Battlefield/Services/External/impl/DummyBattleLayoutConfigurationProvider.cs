/*
 * Implements IBattleLayoutConfigurationProvider by returning a new empty array on each call, so
 * callers get no layouts but never null.
 */
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services.External.impl
{
	public class DummyBattleLayoutConfigurationProvider : ExternalService, IBattleLayoutConfigurationProvider
	{
		public BattleLayoutVO[] LoadBattleLayouts()
		{
			return new BattleLayoutVO[0];
		}
	}
}
