/*
 * Gathers the game's icon sprite sources into shared read-only fields, one per category, each an
 * asset provider built from a sprite collection path under Configuration/SpriteCollections.
 * Callers read a field and look sprites up by key: integer ids for skills, heroes, payments, shop
 * packages, gacha tickets and star values, and enum values for hero types, resources and PvP
 * leagues. The fields are static initializers, so each provider is created once, before the class
 * is first used, and is then shared.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.Enums;
using UnityEngine;

namespace ElroRia.RiftWorlds.Assets.Scripts.Helpers.Resources.Provider
{
    public static class IconProvider
    {
        public static readonly AssetProvider<int, Sprite> SkillIconProvider = new AssetProvider<int, Sprite>("Configuration/SpriteCollections/SkillIconCollection");
        public static readonly AssetProvider<int, Sprite> HeroIconProvider = new AssetProvider<int, Sprite>("Configuration/SpriteCollections/HeroIconCollection");
        /// <summary>
        /// Keyed by the HeroTypes enum, so a hero's type is passed in directly instead of a numeric
        /// id.
        /// </summary>
        public static readonly AssetProvider<HeroTypes, Sprite> HeroTypesIconProvider = new AssetProvider<HeroTypes, Sprite>("Configuration/SpriteCollections/HeroTypesIconCollection");
        public static readonly AssetProvider<int, Sprite> PaymentsIconProvider = new AssetProvider<int, Sprite>("Configuration/SpriteCollections/PaymentsIconCollection");
        public static readonly AssetProvider<int, Sprite> ShopPackagesIconProvider = new AssetProvider<int, Sprite>("Configuration/SpriteCollections/ShopPackagesIconCollection");
        public static readonly AssetProvider<ResourceTypes, Sprite> ResourcesIconProvider = new AssetProvider<ResourceTypes, Sprite>("Configuration/SpriteCollections/ResourcesIconCollection");
        public static readonly AssetProvider<int, Sprite> GachaTicketsIconProvider = new AssetProvider<int, Sprite>("Configuration/SpriteCollections/GachaTicketsIconCollection");
        public static readonly AssetProvider<int, Sprite> StarValueIconProvider = new AssetProvider<int, Sprite>("Configuration/SpriteCollections/StarValuesIconCollection");
        /// <summary>
        /// Runes and toast backgrounds use their own provider classes instead of the generic
        /// AssetProvider, each built from a collection path the same way.
        /// </summary>
        public static readonly RuneSpritesProvider RuneSpritesProvider = new RuneSpritesProvider("Configuration/SpriteCollections/RuneSpritesCollection");
        public static readonly AssetProvider<Com.Elroria.Riftworlds.Protobuf.Data.PvpBattle.PvPLeagues, Sprite> PvPLeaguesIconProvider = new AssetProvider<Com.Elroria.Riftworlds.Protobuf.Data.PvpBattle.PvPLeagues, Sprite>("Configuration/SpriteCollections/PvPLeaguesIconCollection");
        public static readonly ToastPopupSpriteProvider ToastPopupSpriteProvider = new ToastPopupSpriteProvider("Configuration/SpriteCollections/ToastBackgroundCollection");
    }
}
