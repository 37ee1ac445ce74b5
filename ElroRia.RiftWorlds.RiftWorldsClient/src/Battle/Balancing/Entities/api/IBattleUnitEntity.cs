/*
 * Read-only unit placed in a battle, with level, star level, mana cost, hero type and an integer X
 * and Y position. Implementers must also supply CompareTo, so lists of units can be sorted.
 */
using System;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api {

  public interface IBattleUnitEntity : IComparable<IBattleUnitEntity> {
    int ConfigurationId { get; }
    int Level { get; }
    int StarLevel { get; }
    int ManaCost { get; }
    HeroTypes HeroType { get; }
    int PositionX { get; }
    int PositionY { get; }
  }
}
