using UnityEngine;
using ElroRia.RiftWorlds.MetaLoop.WM;
using ElroRia.RiftWorlds.GeneralUtilities;

namespace ElroRia.RiftWorlds.MetaLoop.Tutorial.Conditions
{
	/// <summary>
	/// Condition is true if a given scene is active for a given amount of time
	/// </summary>
	public class DelayedSceneCondition : DelayedTutorialCondition
	{
		SceneStates requiredScene;

		public DelayedSceneCondition(SceneStates requiredScene, float delay) : base(delay)
		{
			this.requiredScene = requiredScene;
		}

		/// <summary>
		/// Only the delay check in the base class runs while the required scene is current; any
		/// other scene yields false without consulting it.
		/// </summary>
		public override bool IsConditionFulfilled()
		{
			var currentScene = GameWindowManager.Instance.GetCurrentSceneState();
			if (currentScene == requiredScene)
			{
				return base.IsConditionFulfilled();
			}

			return false;
		}
	}
}
