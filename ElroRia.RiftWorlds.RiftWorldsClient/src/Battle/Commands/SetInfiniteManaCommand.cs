/*
 * Forwards the on or off flag for infinite mana to ManaService.SetInfiniteManaForAll, with no
 * other checks or state.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Commands
{
    public class SetInfiniteManaCommand : Command<bool>
    {
        public override void Execute(bool setInfinite)
        { 	     
            ServiceRegistry.Get<ManaService>().SetInfiniteManaForAll(setInfinite);
        }
    }
}
