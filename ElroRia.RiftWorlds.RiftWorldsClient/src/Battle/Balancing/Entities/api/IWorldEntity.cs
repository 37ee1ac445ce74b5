/*
 * Read-only world description: a localization tag, a Worlds value, a map asset path and a home
 * advantage skill whose presence HasHomeAdvantageSkill reports.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api {

  public interface IWorldEntity {
    int Id { get; }
    string NameLocaTag { get; }
    Worlds WorldType { get; }
    string WorldMapAssetPath { get; }
    bool HasHomeAdvantageSkill { get; }
    SkillConfigurationVO HomeAdvantageSkill { get; }
  }
}
