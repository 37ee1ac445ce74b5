/*
 * Stat effects a rune can carry. The Multiplicative members at 8 to 12 reuse five stat names at
 * uneven offsets, such as HitPoints from 6 to 8 and Attack from 1 to 9, so pair them by name.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

namespace Com.Elroria.Riftworlds.Protobuf.Data.Runeeffectdata {

  #region Enums
  public enum RuneEffects {
    AbilityPower = 0,
    Attack = 1,
    AttackSpeed = 2,
    CriticalChance = 3,
    CriticalDamage = 4,
    Defense = 5,
    HitPoints = 6,
    Resistance = 7,
    MultiplicativeHitPoints = 8,
    MultiplicativeAttack = 9,
    MultiplicativeDefense = 10,
    MultiplicativeAbilityPower = 11,
    MultiplicativeResistance = 12,
  }

  #endregion
}

#endregion Designer generated code
