namespace ElroRia.RiftWorlds.RiftWorldsClient.Camera.Balancing.Services.External.impl {
	using System;
	using System.Collections.Generic;

	using ElroRia.RiftWorlds.Communication.Services;

	using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
	using ElroRia.RiftWorlds.RiftWorldsClient.Camera.Balancing.Services.External.api;

	/// <summary>
	/// Dummy-implementation of a provider that gives the configuration of the camera's focus priorites.
	/// </summary>
	///
	/// <seealso cref="ElroRia.RiftWorlds.Communication.Services.ExternalService" />
	/// <seealso cref="ElroRia.RiftWorlds.RiftWorldsClient.Camera.Balancing.Services.External.api.ICameraConfigurationProvider" />
	public class DummyCameraConfigurationProvider : ExternalService, ICameraConfigurationProvider {
		/// <summary>
		/// Gets the camera priority configurations..
		/// </summary>
		///
		/// <returns>
		/// The camera priority configurations..
		/// </returns>
		public Dictionary<Int32, HeroCameraPriorityConfigurationVO> GetCameraPriorityConfigurations() {
			// Empty map on purpose: every hero then resolves to
			// HeroCameraPriorityConfigurationVO.Empty and priority 0.
			return new Dictionary<Int32, HeroCameraPriorityConfigurationVO>();
		}
	}
}
