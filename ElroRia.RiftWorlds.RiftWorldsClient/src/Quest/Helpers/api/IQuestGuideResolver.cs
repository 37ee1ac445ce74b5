/*
 * Names the dialog tied to a quest condition and builds the transition context for a given
 * condition parameter.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Quest.Helpers.api
{
	public interface IQuestGuideResolver
	{
		DialogNames DialogName { get; }

		TransitionContext GetContext(int conditionParameter);
	}
}
