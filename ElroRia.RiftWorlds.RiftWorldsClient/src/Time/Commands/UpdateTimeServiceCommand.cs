/*
 * Forwards a scaled and an unscaled delta time to the TimeService found in ServiceRegistry,
 * fetching the service anew on every execution.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Time.Commands
{
	public class UpdateTimeServiceCommand : Command<float, float>
	{
		public override void Execute( float deltaTime, float unscaledDeltaTime )
		{
			TimeService timeService = ServiceRegistry.Get<TimeService>();
			timeService.Update(deltaTime, unscaledDeltaTime);
		}
	}
}
