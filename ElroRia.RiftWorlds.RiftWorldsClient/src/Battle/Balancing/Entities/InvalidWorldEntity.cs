/*
 * Placeholder world with id -1, a fixed name tag, the Tutorial world type and an empty map asset
 * path.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.Balancing.VOs;
namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities
{
    public class InvalidWorldEntity : IWorldEntity
    {
        public int Id { get; internal set; }
        public string NameLocaTag { get; internal set; }
        public Worlds WorldType { get; internal set; }
        public string WorldMapAssetPath { get; internal set; }
        public bool HasHomeAdvantageSkill { get; internal set; }
        public SkillConfigurationVO HomeAdvantageSkill { get; internal set; }

        public InvalidWorldEntity()
        {
            Id = -1;
            NameLocaTag = "InvalidWorld";
            WorldType = Worlds.Tutorial;
            // HomeAdvantageSkill is left null and HasHomeAdvantageSkill is left false; in
            // WorldEntity, by contrast, the flag is derived from the skill.
            WorldMapAssetPath = string.Empty;
        }
    }
}
