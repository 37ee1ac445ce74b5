/*
 * Tutorial step that switches the EasyTouch singleton component on or off, using the flag fixed at
 * construction.
 */
using ElroRia.RiftWorlds.MetaLoop.Tutorial.Actions;

namespace ElroRia.RiftWorlds.MetaLoop.Tutorial.Actions
{
	public class SetEasyTouchEnabledAction : BaseTutorialAction
	{
		private bool enabled;

		public SetEasyTouchEnabledAction(bool enabled)
		{
			this.enabled = enabled;
		}

		public override void PerformAction()
		{
            EasyTouch.instance.enabled = enabled;
        }
	}
}
