/*
 * Tutorial step that turns UI hit-testing on or off for a list of named objects by setting
 * raycastTarget on every Graphic under each one. A name that finds no active object is logged as
 * an error and skipped, and the remaining names are still processed.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.MetaLoop.Tutorial.Actions;
using UnityEngine.UI;

namespace ElroRia.RiftWorlds
{
	public class SetGameObjectsInteractionAction : BaseTutorialAction
	{
		private string[] gameObjectsNames;

		private bool setActive;

		public SetGameObjectsInteractionAction(string[] gameObjectsNames, bool isActive)
		{
			this.gameObjectsNames = gameObjectsNames;
			setActive = isActive;
		}

		public override void PerformAction()
		{
			for (int i = 0; i < gameObjectsNames.Length; i++)
			{
                UnityEngine.GameObject found = UnityEngine.GameObject.Find(gameObjectsNames[i]);

                if (found == null)
                {
                    Log.Error(LogCategory.Tutorial, "Unable to find element to enable/disable: " + gameObjectsNames[i]);
                    continue;
                }

                // Passing true includes inactive children, so they already carry the setting when
                // they are later shown.
                SetRayCast(found.GetComponentsInChildren<Graphic>(true), setActive);
            }
		}

        private void SetRayCast(Graphic[] components, bool active)
        {
            for (int i = 0; i < components.Length; i++)
            {
                components[i].raycastTarget = active;
            }
        }
	}
}
