/*
 * Registers the social feature with the app's registries: SetupModelBindings binds a new
 * ModelEntityContainer<FriendVO> into ModelRegistry, and SetupServicesBindings binds a new
 * FriendService into ServiceRegistry. RiftWorldsConfig lists this entry among its config entries,
 * which is how it gets included.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication.Entity;
using ElroRia.RiftWorlds.Communication.Event.Feature;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Social.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Social.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Social.Config
{
    internal class SocialConfigEntry : GameConfigEntry
    {
        public override void SetupModelBindings()
        {
            ModelRegistry.Bind<ModelEntityContainer<FriendVO>>(new ModelEntityContainer<FriendVO>());
        }

        public override void SetupServicesBindings()
        {
            ServiceRegistry.Bind(new FriendService());
        }
    }
}
