/*
 * Base for quest guide resolvers that turn a quest condition parameter into a typed transition
 * context. Subclasses supply the target dialog name and build the typed context, and GetContext
 * returns it as a plain TransitionContext to IQuestGuideResolver callers.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Helpers.api;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Quest.Helpers.impl
{
    public abstract class BaseQuestGuideResolver<TTransitionContextType> : IQuestGuideResolver
        where TTransitionContextType : TransitionContext
    {
        public abstract DialogNames DialogName { get; }
        
        protected abstract TTransitionContextType GetSpecificContext(int conditionParameter);

        public TransitionContext GetContext(int conditionParameter)
        {
            return GetSpecificContext(conditionParameter);
        }
    }
}
