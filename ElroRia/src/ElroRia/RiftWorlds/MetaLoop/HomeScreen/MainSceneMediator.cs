/*
 * Declares a scene mediator that adds no members to SceneMediator.
 */
using ElroRia.RiftWorlds.General;

namespace ElroRia.RiftWorlds.MetaLoop.HomeScreen
{
    public class MainSceneMediator : SceneMediator
    {
    }
}
