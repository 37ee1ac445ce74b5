/*
 * Lists kinds of reward; members get implicit values 0 to 10 in order.
 */
namespace ElroRia.RiftWorlds.Assets.Scripts.MetaLoop.ResultScreen;

public enum RewardTypes
{
	SoftCurrency,
	HardCurrency,
	PlayEnergyPvE,
	PlayEnergyPvP,
	Ticket,
	Rune,
	Revive,
	Improve,
	BuyXp,
	HeroXpGain,
	PlayerXpGain
}
