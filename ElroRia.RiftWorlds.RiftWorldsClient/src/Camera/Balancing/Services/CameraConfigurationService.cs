namespace ElroRia.RiftWorlds.RiftWorldsClient.Camera.Balancing.Services {
	using System;
	using System.Collections.Generic;

	using Communication;

	using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;

	using ElroRia.RiftWorlds.RiftWorldsClient.Camera.Helpers;

	using Manage = ElroRia.RiftWorlds.Communication.Manage;

	/// <summary>
	/// Service that provides the configuration of the camera's focus priorites.
	/// </summary>
	///
	/// <seealso cref="ElroRia.RiftWorlds.Communication.BaseService" />
	public class CameraConfigurationService : BaseService {
		/// <summary>
		/// Gets the hero camera priorities.
		/// </summary>
		///
		/// <value>
		/// The hero camera priorities.
		/// </value>
		private Dictionary<Int32, HeroCameraPriorityConfigurationVO> heroCameraPriorities { get { return Manage.ExternalDependenciesRegistry.Get<External.api.ICameraConfigurationProvider>().GetCameraPriorityConfigurations(); } }

		/// <summary>
		/// Gets the list of priorities for a hero.
		/// </summary>
		///
		/// <param name="heroId"> Identifier for the hero. </param>
		///
		/// <returns>
		/// The hero priority configuration.
		/// </returns>
		public HeroCameraPriorityConfigurationVO GetHeroPriorityConfiguration(Int32 heroId) {
			HeroCameraPriorityConfigurationVO vo;
			// Unknown heroes fall back to the shared Empty configuration, so callers never get
			// null and every priority lookup yields 0.
			if (!this.heroCameraPriorities.TryGetValue(heroId, out vo)) {
				vo = HeroCameraPriorityConfigurationVO.Empty;
			}

			return vo;
		}

		/// <summary>
		/// Gets the priority for a hero.
		/// </summary>
		///
		/// <param name="heroId">      Identifier for the hero. </param>
		/// <param name="triggerType"> Type of the camera trigger. </param>
		/// <param name="boneName">    Name of the bone. </param>
		///
		/// <returns>
		/// The priority.
		/// </returns>
		public Int32 GetPriority(Int32 heroId, CameraTriggerTypes triggerType, string boneName) {
			// The provider is asked again on every call, so a swapped provider takes effect
			// without restarting this service.
			return this.GetHeroPriorityConfiguration(heroId).GetPriority(triggerType, boneName);
		}
	}
}
