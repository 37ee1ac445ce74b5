/*
 * Implements ILayerProvider by returning layer 0 for any name it is given.
 */
using ElroRia.RiftWorlds.Communication.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Services.External
{
	public class DummyLayerProvider : ExternalService, ILayerProvider
	{
		public int GetLayerByName(string layerName)
		{
			return 0;
		}
	}
}
