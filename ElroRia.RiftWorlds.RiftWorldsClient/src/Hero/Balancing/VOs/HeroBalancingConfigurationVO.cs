/*
 * Holds one hero's base balancing values taken from a spreadsheet row. Each public field is filled
 * from the column named in its SpreadsheetCell attribute, and the Id shown by ToString comes from
 * BaseConfigurationVO. NumberValidator attributes attach numeric limits to some columns. Most of
 * these have a single limit of 1, while crit chance carries the two limits 0 and 1. Being
 * Serializable, the class can also be stored outside the spreadsheet load.
 */
using System;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Enums;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Balancing.VOs
{
  [Serializable]
  public class HeroBalancingConfigurationVO : BaseConfigurationVO
  {
    [SpreadsheetCell("name")]
    public string HeroName;

    [SpreadsheetCell("typeTextId")]
    public HeroTypes Type;

    [SpreadsheetCell("world")]
    public Worlds World;

    [SpreadsheetCell("attackType")]
    public AttackTypes AttackType;

    [SpreadsheetCell("attackPreference")]
    public AttackPreferences AttackPreference;

    [SpreadsheetCell("aggroSwitch")]
    public bool AggroSwitch;

    [SpreadsheetCell("mana")]
    [NumberValidator(1f)]
    public int BaseManaValue;

    [SpreadsheetCell("hp")]
    [NumberValidator(1f)]
    public int BaseHealth;

    [SpreadsheetCell("moveSpeed")]
    public MoveSpeeds MoveSpeedTier;

    [SpreadsheetCell("atkSpeed")]
    [NumberValidator(1f)]
    public float BaseAttackSpeed;

    [SpreadsheetCell("atk")]
    public float BaseAttackDamage;

    [SpreadsheetCell("def")]
    public int BaseDefense;

    [SpreadsheetCell("pwr")]
    public float BaseAbilityPower;

    [SpreadsheetCell("res")]
    public int BaseResistance;

    [SpreadsheetCell("critChance")]
    [NumberValidator(0f, 1f)]
    public float BaseCritChance;

    [SpreadsheetCell("critDmg")]
    public float BaseCritDamage;

    [SpreadsheetCell("navMeshAgentRadius")]
    [NumberValidator(0.1f)]
    public float NavMeshAgentRadius;

    [SpreadsheetCell("GridRows")]
    [NumberValidator(1f)]
    public int GridRows;

    [SpreadsheetCell("GridColumns")]
    [NumberValidator(1f)]
    public int GridColumns;

    public override string ToString()
    {
      return $"[HeroBalancing] {HeroName} ({Id})";
    }
  }
}
