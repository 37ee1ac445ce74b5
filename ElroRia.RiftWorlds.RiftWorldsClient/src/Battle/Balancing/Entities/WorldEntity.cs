/*
 * Builds a world from its configuration. It copies the id, world type and map asset path, and
 * derives a lowercase localization tag from the world type. It attaches the home world skill only
 * when SkillConfigurationService finds that skill's id.
 */
using System;

using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.Balancing.VOs;
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities
{
    public class WorldEntity : IWorldEntity
    {
        private const string worldNameLocaIdPrefix = "worldselect_world_";

        public int Id { get; private set; }
        public string NameLocaTag { get; private set; }
        public Worlds WorldType { get; private set; }
        public string WorldMapAssetPath { get; private set; }
        public bool HasHomeAdvantageSkill => HomeAdvantageSkill != null;
        public SkillConfigurationVO HomeAdvantageSkill { get; private set; }

        internal WorldEntity(WorldConfigurationVO configuration)
        {
            Id = configuration.Id;
            WorldType = configuration.WorldType;
            // The enum name is appended and the whole string is then lowered, so WorldType
            // Tutorial gives "worldselect_world_tutorial".
            NameLocaTag = (worldNameLocaIdPrefix + WorldType).ToLower();
            WorldMapAssetPath = configuration.WorldMapAssetPath;
            SkillConfigurationVO skillConfiguration;
            // When the lookup fails, the skill stays null and HasHomeAdvantageSkill reports false.
            if (ServiceRegistry.Get<SkillConfigurationService>().TryGetSkillConfiguration(configuration.HomeWorldSkillId, out skillConfiguration))
            {
                HomeAdvantageSkill = skillConfiguration;
            }
        }
    }
}
