/*
 * Provides a default battle grid configuration.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services.External.impl {
	using ElroRia.RiftWorlds.Communication.Services;

	using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services.External.api;

	/// <summary>
	/// Dummy Grid Configuration Provider.
	/// </summary>
	///
	/// <seealso cref="ElroRia.RiftWorlds.Communication.Services.ExternalService" />
	/// <seealso cref="ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services.External.api.IGridConfigurationProvider" />
	public class DummyGridConfigurationProvider : ExternalService, IGridConfigurationProvider {
		/// <summary>
		/// Builds a new default instance on each read, so changes made to one returned object are
		/// not seen by later reads.
		/// </summary>
		public BattleGridConfigurationVO BattleGridConfigurationVO { get { return new BattleGridConfigurationVO(); } }
	}
}
