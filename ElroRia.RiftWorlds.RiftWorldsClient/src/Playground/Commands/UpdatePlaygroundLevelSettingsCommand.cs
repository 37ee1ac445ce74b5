/*
 * Stores a star count and a level as the current settings in the shared playground model.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Playground.Model;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Playground.Commands
{
    internal class UpdatePlaygroundLevelSettingsCommand : Command<int, int>
    {
        #region Overrides of Command

        /// <summary>
        /// Stars come first and level second; swapping them at a call site still compiles but
        /// stores the wrong values.
        /// </summary>
        public override void Execute(int stars, int level)
        {
            ModelRegistry.Get<PlaygroundModel>().CurrentStars = stars;
            ModelRegistry.Get<PlaygroundModel>().CurrentLevel = level;
        }

        #endregion
    }
}
