/*
 * Base for skill entities that copies a configuration's id, name, asset path, category and type
 * into properties that are set once at construction. Subclasses decide Level and Available through
 * the protected setters.
 */
using System;
using ElroRia.RiftWorlds.RiftWorldsClient.General.Helpers.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.Entities.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Entities.impl
{
    public abstract class BaseSkillEntity : ISkillEntity, IDescribable
    {
        public int SkillId { get; private set; }
        public string SkillName { get; private set; }
        public string Description { get; private set; }
        public string ReactPath { get; private set; }
        public SkillCategory Category { get; private set; }
        public SkillTypes Type { get; private set; }
        /// <summary>
        /// Level and Available stay at 0 and false unless a subclass constructor sets them.
        /// </summary>
        public int Level { get; protected set; }
        public bool Available { get; protected set; }

        /// <summary>
        /// skillConfiguration and its ReactData must be non-null, because both are dereferenced
        /// here.
        /// </summary>
        protected BaseSkillEntity(SkillConfigurationVO skillConfiguration)
        {
            SkillId = skillConfiguration.Id;
            SkillName = skillConfiguration.Name;
            ReactPath = skillConfiguration.ReactData.AssetPath;
            Category = skillConfiguration.Category;
            Type = skillConfiguration.Type;
        }
    }
}
