namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs {
	using System;
	using System.Collections.Generic;

	using ElroRia.RiftWorlds.RiftWorldsClient.Camera.Helpers;

	/// <summary>
	/// This VO represents all needed configurations for a hero. Currently this only contains
	/// the focus priorities which defines which bone is focused for which camera event.
	/// </summary>
	public class HeroCameraPriorityConfigurationVO {
		/// <summary>
		/// Shared instance; its dictionary is mutable, so adding to it would affect every hero
		/// without a configuration.
		/// </summary>
		public static readonly HeroCameraPriorityConfigurationVO Empty = new HeroCameraPriorityConfigurationVO();

		/// <summary>
		/// The priorities.
		/// </summary>
		private Dictionary<CameraTriggerTypes, Dictionary<String, Int32>> priorities;

		/// <summary>
		/// Initializes a new instance of the <see cref="HeroCameraPriorityConfigurationVO"/> class.
		/// </summary>
		///
		/// <param name="priorities"> The priorities. </param>
		public HeroCameraPriorityConfigurationVO(Dictionary<CameraTriggerTypes, Dictionary<String, Int32>> priorities) {
			// The dictionary is stored without copying, so later changes by the caller show up
			// here.
			this.priorities = priorities;
		}

		/// <summary>
		/// Default Constructor.
		/// </summary>
		public HeroCameraPriorityConfigurationVO()
			: this(new Dictionary<CameraTriggerTypes, Dictionary<String, Int32>>()) {
		}

		/// <summary>
		/// Gets the bones with priorities for a trigger.
		/// </summary>
		///
		/// <param name="triggerType"> Type of the trigger. </param>
		///
		/// <returns>
		/// The bones.
		/// </returns>
		public Dictionary<String, Int32> GetBones(CameraTriggerTypes triggerType) {
			Dictionary<String, Int32> boneMap;
			// Returns null when the trigger has no entry; callers must check before using the
			// result.
			this.priorities.TryGetValue(triggerType, out boneMap);
			return boneMap;
		}

		/// <summary>
		/// Gets the priority for a bone and a trigger.
		/// </summary>
		///
		/// <param name="triggerType"> Type of the trigger. </param>
		/// <param name="boneName">    Name of the bone. </param>
		///
		/// <returns>
		/// The priority.
		/// </returns>
		public Int32 GetPriority(CameraTriggerTypes triggerType, String boneName) {
			// A missing trigger or bone gives priority 0; TryGetValue also writes 0 when the bone
			// is absent.
			Int32 priority = 0;

			Dictionary<String, Int32> boneMap;
			if (this.priorities.TryGetValue(triggerType, out boneMap)) {
				boneMap.TryGetValue(boneName, out priority);
			}

			return priority;
		}
	}
}
