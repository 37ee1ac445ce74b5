/*
 * Holds the client-side state of one hero upgrade: the hero being upgraded with its star value and
 * level, and a fixed array of food-hero slots. The value -1 marks both "no upgrade hero" and an
 * empty slot. Every mutating method except the internal property setters dispatches
 * HeroUpgradeStateChangedSignal, so listeners can redraw after each change. The query methods scan
 * the slots linearly and change nothing.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.Signals;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Model;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.Model
{
	public class HeroProgressionModel : BaseModel
	{
		/// <summary>
		/// Fixes the slot count; valid slot indices are 0 to 4.
		/// </summary>
		private const int MaxUpgradeHeroes = 5;

		public long HeroToUpgrade { get; private set; }
		public int HeroStarToUpgrade { get; internal set; }
		public int HeroLevelToUpgrade { get; internal set; }
		public long[] FoodHeroes { get; private set; }

		internal HeroProgressionModel()
		{
			this.HeroToUpgrade = -1;
			// All slots start at -1, since a fresh long array would hold 0.
			this.FoodHeroes = new long[MaxUpgradeHeroes];
			for (int i = 0; i < this.FoodHeroes.Length; i++)
			{
				this.FoodHeroes[i] = -1;
			}
		}

		internal void ClearFoodHeroes()
		{
			for (int i = 0; i < this.FoodHeroes.Length; i++)
			{
				this.FoodHeroes[i] = -1;
			}

			SignalRegistry.Get<HeroUpgradeStateChangedSignal>().Dispatch();
		}

		internal void SetUpgradeHero(long heroToUpgrade)
		{
			this.HeroToUpgrade = heroToUpgrade;

			// Star value and level are copied once here, so they reflect the hero at the moment it
			// was chosen.
			HeroVO heroVO = ServiceRegistry.Get<HeroService>().GetCurrentPlayerHero(heroToUpgrade);
			this.HeroStarToUpgrade = heroVO.StarValue;
			this.HeroLevelToUpgrade = heroVO.Level;

			SignalRegistry.Get<HeroUpgradeStateChangedSignal>().Dispatch();
		}

		/// <summary>
		/// Clears only the first slot holding the id and dispatches only if one was found, so an
		/// absent id (including -1 when no hero was passed) changes nothing silently.
		/// </summary>
		internal void RemoveFoodHero(long heroId)
		{
			for (int i = 0; i < this.FoodHeroes.Length; i++)
			{
				if (this.FoodHeroes[i] == heroId)
				{
					this.FoodHeroes[i] = -1;
					SignalRegistry.Get<HeroUpgradeStateChangedSignal>().Dispatch();
					break;
				}
			}
		}

		/// <summary>
		/// Overwrites whatever the slot held; an index outside 0 to 4 throws
		/// IndexOutOfRangeException from the array access.
		/// </summary>
		internal void AddFoodHero(long heroId, int slotIndex)
		{
			this.FoodHeroes[slotIndex] = heroId;
			SignalRegistry.Get<HeroUpgradeStateChangedSignal>().Dispatch();
		}

		internal bool HasEmptySlot()
		{
			for (int i = 0; i < this.FoodHeroes.Length; i++)
			{
				if (this.FoodHeroes[i] == -1)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Returns the lowest empty index, or -1 when all five are taken; callers check
		/// HasEmptySlot first.
		/// </summary>
		internal int GetEmptySlotIndex()
		{
			for (int i = 0; i < this.FoodHeroes.Length; i++)
			{
				if (this.FoodHeroes[i] == -1)
				{
					return i;
				}
			}

			return -1;
		}

		/// <summary>
		/// Passing -1 returns true whenever any slot is empty, since empty slots hold that value.
		/// </summary>
		internal bool IsFoodHero(long heroId)
		{
			for (int i = 0; i < this.FoodHeroes.Length; i++)
			{
				if (this.FoodHeroes[i] == heroId)
				{
					return true;
				}
			}

			return false;
		}
	}
}
