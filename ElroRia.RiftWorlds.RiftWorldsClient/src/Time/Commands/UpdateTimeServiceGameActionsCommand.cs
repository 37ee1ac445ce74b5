/*
 * Forwards one frame's scaled and unscaled delta times to the registered TimedActionService. That
 * service advances its clocks and ticks game-time actions; system-time actions are not advanced by
 * this command.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Services;


namespace ElroRia.RiftWorlds.RiftWorldsClient.Time.Commands
{
    // Updates the TimedActionService game actions internally.
    internal class UpdateTimeServiceGameActionsCommand : Command<float, float>
    {
        public override void Execute(float deltaTime, float unscaledDeltaTime)
        {
            ServiceRegistry.Get<TimedActionService>().Update(deltaTime, unscaledDeltaTime);
        }
    }
}
