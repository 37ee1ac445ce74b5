/*
 * Tutorial step that takes over a named button: it finds the GameObject, sets an empty override
 * action on its AbstractButton, removes every pressed listener and adds one that performs the
 * wrapped tutorial action. An unknown name only logs a warning.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.MetaLoop.Tutorial.Actions;
using ElroRia.RiftWorlds.RiftWorldsClient.Helpers;
using ElroRia.RiftWorlds.UI;
using UnityEngine;

namespace ElroRia.RiftWorlds
{
	public class OverrideButtonListenerAction : BaseTutorialAction
	{
		private string buttonName;
		private BaseTutorialAction action;

		public OverrideButtonListenerAction(string buttonName, BaseTutorialAction action)
		{
			this.buttonName = buttonName;
			this.action = action;
		}

		public override void PerformAction()
		{
            // GameObject.Find matches only active objects, so the button must be active when this
            // step runs.
            GameObject button = GameObject.Find(buttonName);
            if (button != null)
            {
                AbstractButton comp = button.GetComponent<AbstractButton>();

                comp.SetOverrideAction(() => { });
                comp.RemoveAllPressedListeners();
                comp.AddPressedListener(delegate
                {
                    action.PerformAction();
                });
            }
            else
            {
                Log.Warning(LogCategory.Tutorial, "Button not found to override! " + buttonName);
            }
        }
	}
}
