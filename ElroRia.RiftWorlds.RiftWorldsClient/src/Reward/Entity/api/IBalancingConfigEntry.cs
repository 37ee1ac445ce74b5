// ****************************************************************************
//  Interface for entities that holds balancing configuration VOs
// ****************************************************************************

namespace ElroRia.RiftWorlds.RiftWorldsClient.Reward.Entity.api
{
	/// <summary>
	/// Entities built from one balancing VO expose that VO's id here.
	/// </summary>
	public interface IBalancingConfigEntry
	{
        int ConfigId { get; }
	}
}
