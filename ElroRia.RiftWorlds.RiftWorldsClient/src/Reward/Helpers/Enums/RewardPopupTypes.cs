/*
 * Kinds of reward popup; Quest is the default zero value.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Reward.Helpers.Enums
{
    public enum RewardPopupTypes
    {
        Quest,
        PrimeDay,
        RewardInbox,
		Chest,
        InGameStore
    }
}
