/*
 * Declares a value object with no fields and only a parameterless constructor.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.EntityUpdate.VOs
{
	public class EntitiesUpdateVO
	{
		public EntitiesUpdateVO()
		{
		}
	}
}
