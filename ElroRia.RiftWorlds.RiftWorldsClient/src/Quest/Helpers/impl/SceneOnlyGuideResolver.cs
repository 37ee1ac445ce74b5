/*
 * Two quest guide resolvers, each giving a dialog name and a transition context. The base resolver
 * keeps the dialog name it was constructed with and returns a null context for any condition
 * parameter. ShopGuideResolver always targets ShopDialog and returns a context for the currency
 * type it was built with, ignoring the condition parameter.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Helpers.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Quest.Helpers.impl
{
    /// <summary>
    /// Resolves scene change without any additional transitions in DialogTransitionContext.
    /// </summary>
    public class SceneOnlyGuideResolver : IQuestGuideResolver
    {
        public DialogNames DialogName { get; private set; }

        public SceneOnlyGuideResolver(DialogNames dialogName)
        {
            DialogName = dialogName;
        }

        public virtual TransitionContext GetContext(int conditionParameter)
        {
            return null;
        }
    }

    public class ShopGuideResolver : SceneOnlyGuideResolver
    {
        private ResourceTypes currencyType;

        public ShopGuideResolver(ResourceTypes currencyType) : base(DialogNames.ShopDialog)
        {
            this.currencyType = currencyType;
        }

        public override TransitionContext GetContext(int conditionParameter)
        {
            // A new CurrencyTypeContext is created on every call, so callers do not share one
            // instance.
            return new CurrencyTypeContext(currencyType);
        }
    }
}
