/*
 * Anything that carries an integer amount.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Reward.Entity.api
{
	public interface ICountable
	{
        int Amount { get; }
	}
}
