/*
 * Transition context that passes a single resource type along with a window transition; the
 * constructor stores it in the public, writable Type field.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Shop.VOs
{
    public class CurrencyTypeContext : TransitionContext
    {
        public ResourceTypes Type;

        public CurrencyTypeContext(ResourceTypes type) { Type = type; }
    }
}
