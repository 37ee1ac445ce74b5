/*
 * Cheat command that passes its bool straight to ManaService.SetInfiniteManaForAll on the
 * registered ManaService, turning infinite mana on or off.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Commands.Cheats
{
    /// <summary>
    /// Every team gets infinite mana
    /// </summary>
    /// <inheritdoc />
    internal sealed class SetInfiniteManaCheatCommand : Command<bool>
    {
        #region Command

        public override void Execute(bool setInfinite)
        {
            var manaService = ServiceRegistry.Get<ManaService>();
            // Calling with false turns the cheat back off, and nothing is cached between runs.
            manaService.SetInfiniteManaForAll(setInfinite);
        }

        #endregion
    }
}
