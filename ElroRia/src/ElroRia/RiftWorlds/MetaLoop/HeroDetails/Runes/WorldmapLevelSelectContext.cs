/*
 * Carries into the level list popup the world whose levels are listed and the callback fired when
 * the popup closes.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;
using ElroRia.RiftWorlds.UI.Helpers;

namespace ElroRia.RiftWorlds.MetaLoop.HeroDetails.Runes
{
    public class WorldmapLevelSelectContext : TransitionContext
    {
        public Worlds World;
        public GenericAction OnClosePopup;

        public WorldmapLevelSelectContext(Worlds world, GenericAction onClosePopup)
        {
            World = world;
            OnClosePopup = onClosePopup;
        }
    }
}
