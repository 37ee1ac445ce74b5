/*
 * Where a shop visit came from, numbered 0 to 13 without gaps; SidebarController is the zero
 * default.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient {

  public enum ShopSources {
    SidebarController = 0,
    RunePowerUpPopupDialog = 1,
    CurrencyItem = 2,
    GachaDialog = 3,
    HeroUpgradeDialog = 4,
    RunesUnequipDialog = 5,
    PrimeDayPopup = 6,
    PrimeTimePopup = 7,
    PurchaseAttempt = 8,
    PvPForHardCurrency = 9,
    HomeScreen = 10,
    BattleStart = 11,
    ChestDialog = 12,
    InGameStore = 13,
  }
}
