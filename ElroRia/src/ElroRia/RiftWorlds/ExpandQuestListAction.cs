/*
 * Tutorial step that finds the first active GuideQuestControl in the scene and tells it to slide
 * its quest list in.
 */
using ElroRia.RiftWorlds.MetaLoop.Quest;
using ElroRia.RiftWorlds.MetaLoop.Tutorial.Actions;

namespace ElroRia.RiftWorlds
{
	public class ExpandQuestListAction : BaseTutorialAction
	{
		public override void PerformAction()
		{
			GuideQuestControl guideQuestControl = UnityEngine.Object.FindObjectOfType<GuideQuestControl>();
			guideQuestControl.SlideInQuests();
		}
	}
}
