/*
 * Limits calls to RiftWorldsClientService.OnUpdate to one each time at least 0.1 seconds of
 * unscaled frame time has built up.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands
{
	public class UpdateNetworkServiceCommand : Command<float, float>
	{
		private const float UpdateFrequency = 0.1f;

		private float elapsedSinceUpdate = 0f;

		public override void Execute(float deltaTime, float unscaledDelta)
		{
			this.elapsedSinceUpdate += unscaledDelta;
			if (this.elapsedSinceUpdate >= UpdateFrequency)
			{
				// The timer is reset to zero instead of reduced by 0.1, so leftover time is
				// dropped. OnUpdate gets only this frame's delta; with 0.04 s frames, the third
				// call reaches 0.12 and passes 0.04.
				this.elapsedSinceUpdate = 0f;
				ServiceRegistry.Get<RiftWorldsClientService>().OnUpdate(unscaledDelta);
			}
		}
	}
}
