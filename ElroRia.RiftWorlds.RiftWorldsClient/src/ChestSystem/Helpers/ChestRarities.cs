/*
 * Explicit values 0 to 6 keep rarity numbers fixed and let callers compare them numerically.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Helpers
{
    public enum ChestRarities
    {
        Free = 0,
        Crown = 1,
        Common = 2,
        Rare = 3,
        Heroic = 4,
        Epic = 5,
        Legendary = 6

    }
}
