/*
 * Holds the resource paths of the game's sprite collections as string constants, all under the
 * Configuration/SpriteCollections folder. Being const, each value is copied into the code that
 * uses it, so changing a path only reaches callers once they are recompiled.
 */
namespace ElroRia.RiftWorlds.Assets.Scripts.Helpers.Resources.Helpers;

public static class SpriteCollectionConstants
{
	/// <summary>
	/// Each value is the shared folder followed by the constant's own name without its Path suffix;
	/// new entries can follow the same pattern.
	/// </summary>
	public const string SkillIconCollectionPath = "Configuration/SpriteCollections/SkillIconCollection";

	public const string HeroIconCollectionPath = "Configuration/SpriteCollections/HeroIconCollection";

	public const string HeroTypesIconCollectionPath = "Configuration/SpriteCollections/HeroTypesIconCollection";

	public const string PaymentsIconCollectionPath = "Configuration/SpriteCollections/PaymentsIconCollection";

	public const string ShopPackagesIconCollectionPath = "Configuration/SpriteCollections/ShopPackagesIconCollection";

	public const string ResourcesIconCollectionPath = "Configuration/SpriteCollections/ResourcesIconCollection";

	public const string GachaTicketsIconCollectionPath = "Configuration/SpriteCollections/GachaTicketsIconCollection";

	public const string StarValuesIconCollectionPath = "Configuration/SpriteCollections/StarValuesIconCollection";

	public const string RuneSpritesCollectionPath = "Configuration/SpriteCollections/RuneSpritesCollection";

	public const string PvPLeaguesIconCollectionPath = "Configuration/SpriteCollections/PvPLeaguesIconCollection";

	public const string ToastBackgroundCollectionPath = "Configuration/SpriteCollections/ToastBackgroundCollection";
}
