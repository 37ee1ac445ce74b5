/*
 * Sends the player to a dialog that helps with a quest condition. Resolvers keyed by condition
 * type come from an IQuestGuideResolverProvider in ExternalDependenciesRegistry. The matching
 * resolver turns the condition parameter into a transition context, and OpenDialogSignal opens the
 * resolver's dialog with that context. Condition types without a resolver are logged as errors
 * instead.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Helpers.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Services.api;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals;
using Com.Elroria.Riftworlds.Protobuf.Data.Quests;


namespace ElroRia.RiftWorlds.RiftWorldsClient.Quest.Services
{
    /// <inheritdoc />
    internal class GuideService : BaseService
    {
        /// <summary>
        /// The service keeps no copy of the resolvers; each access asks the provider again.
        /// </summary>
        private Dictionary<QuestConditionTypes, IQuestGuideResolver> guideResolvers
        {
            get { return ExternalDependenciesRegistry.Get<IQuestGuideResolverProvider>().GetResolvers(); }
        }

        /// <inheritdoc />
        public bool CanGuideTo(QuestConditionTypes conditionType)
        {
            // True only when a resolver is registered for this type; GuideTo with the same type
            // then opens a dialog instead of logging an error.
            return guideResolvers.ContainsKey(conditionType);
        }

        /// <inheritdoc />
        public void GuideTo(QuestConditionTypes conditionType, int conditionParameter)
        {
            IQuestGuideResolver resolver;

            // A type with a resolver opens resolver.DialogName with the context built from
            // conditionParameter. A type without one reaches the error branch, and no dialog
            // opens.
            if (guideResolvers.TryGetValue(conditionType, out resolver))
            {
                var context = resolver.GetContext(conditionParameter);
                SignalRegistry<DialogNames, TransitionContext>.Get<OpenDialogSignal>().Dispatch(resolver.DialogName, context);
            }
            else
            {
                Log.Error(LogCategory.Quest,
                    string.Format("[GuideService] Could not guide to condition type '{0}' (Paramter: {1}) because no guide resolver was found!", conditionType, conditionParameter));
            }
        }
    }
}
