/*
 * Skill configuration row plus a level-indexed value table. SkillConfigurationVO reads its limits,
 * range and flags from columns and builds Cooldown from nested Entries rows. It also carries
 * runtime React data that is not serialized. LevelRangeVO keeps entries sorted by required level
 * and returns the value for a given level, caching the last match to speed up rising lookups.
 */
using System;
using System.Collections.Generic;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.Balancing.VOs
{
    [Serializable]
    public class SkillConfigurationVO
    {
        [SpreadsheetCell("Id")]
        public int Id;

        [SpreadsheetCell("Name")]
        public string Name;

        [SpreadsheetCell("CategoryNew")]
        public SkillCategory Category;

        [SpreadsheetCell("Type")]
        public SkillTypes Type;

        [SpreadsheetCell("MaxLevel")]
        [NumberValidator(1)]
        public int MaximalLevel;

        [SpreadsheetCell("RequiredStarValue")]
        [NumberValidator(1, 7)]
        public int RequiredStarValue;

        [SpreadsheetCell("RequiredAwakeningLevel")]
        public int RequiredAwakeningLevel;

        [SpreadsheetCell("Range")]
        public float Range;

        [SpreadsheetCell("BlocksWalking")]
        public bool BlocksWalking;

        /// <summary>
        /// The third argument matches the Entries column name on LevelRangeVO.
        /// </summary>
        [SpreadsheetCell("Cooldown", true, "Entries")]
        public LevelRangeVO Cooldown;

        [AssetPath(AssetTypes.CameraConfiguration, false)]
        public string PathCamera;

        /// <summary>
        /// Skipped by serialization, so it stays null after loading until it is assigned.
        /// </summary>
        [NonSerialized]
        public ReactVO ReactData;

        public override string ToString()
        {
            return String.Format("[SkillConfig] {0} ({1})", Name, Id);
        }

        /// <summary>
        /// Localization keys are built from Id. Example: Id 42 gives skill_name_42,
        /// skill_description_42 and skill_tooltip_description_42.
        /// </summary>
        public string NameLocaTag
        {
            get { return "skill_name_" + Id; }
        }

        public string DescriptionLocaTag
        {
            get { return "skill_description_" + Id; }
        }

        public string ShortDescriptionLocaTag
        {
            get { return "skill_tooltip_description_" + Id; }
        }
    }

    [Serializable]
    public class LevelRangeVO
    {
        [Serializable]
        public class RangeEntry
        {
            [SpreadsheetCell("Level")]
            public float RequiredLevel;

            [SpreadsheetCell("Value")]
            public float Value;

            /// <summary>
            /// Defaults RequiredLevel to int.MaxValue, so such an entry sorts last in Set and
            /// GetValue reaches it only at levels that high.
            /// </summary>
            public RangeEntry()
            {
                RequiredLevel = int.MaxValue;
                Value = 0;
            }

            public RangeEntry(float requiredLevel, float value)
            {
                RequiredLevel = requiredLevel;
                Value = value;
            }
        }

        [SpreadsheetCell("Entries")]
        public List<RangeEntry> Entries;
        /// <summary>
        /// Index of the entry matched by the last GetValue call. It is only a starting point for
        /// the next scan.
        /// </summary>
        private int lastResultIndex;

        public LevelRangeVO()
        {
            Entries = new List<RangeEntry>();
            lastResultIndex = 0;
        }

        /// <summary>
        /// Keeps an already sorted list sorted. An equal level overwrites its value, a smaller
        /// level is inserted before the first larger entry, and a level above all is appended.
        /// Example: levels 1 and 5, Set(3, 10) gives 1, 3, 5.
        /// </summary>
        public void Set(float requiredLevel, float value)
        {
            for (int i = 0; i < Entries.Count; i++)
            {
                RangeEntry item = Entries[i];
                if (requiredLevel == item.RequiredLevel)
                {
                    item.Value = value;
                    return;
                }
                else if (requiredLevel < item.RequiredLevel)
                {
                    //Insert new entry right infront of the current one
                    Entries.Insert(i, new RangeEntry(requiredLevel, value));
                    return;
                }
            }
            //Add entry at the end
            Entries.Add(new RangeEntry(requiredLevel, value));
        }

        /// <summary>
        /// Returns the value of the last entry whose RequiredLevel is at or below level, or 0 when
        /// the list is empty or the level is below the first entry. Example: entries 1→5, 3→8,
        /// 6→12. GetValue(4) gives 8 and caches index 1. GetValue(7) resumes there and gives 12.
        /// GetValue(2) restarts from 0 and gives 5.
        /// </summary>
        public float GetValue(float level)
        {
            float result = 0f;
            if (Entries.Count > 0)
            {
                //Check if lastResultIndex is still valid
                if (level < Entries[lastResultIndex].RequiredLevel)
                {
                    lastResultIndex = 0; //something odd happened, start iterating over everything
                }
                //Check all available values until the passed level
                for (int i = lastResultIndex; i < Entries.Count; i++)
                {
                    RangeEntry entry = Entries[i];

                    if (entry.RequiredLevel > level)
                    {
                        break;
                    }
                    else
                    {
                        result = entry.Value;
                        lastResultIndex = i;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// In a sorted list the last entry holds the highest required level; an empty list gives 0.
        /// </summary>
        public float GetHighestLevel()
        {
            if (Entries.Count > 0)
            {
                return Entries[Entries.Count - 1].RequiredLevel;
            }
            return 0f;
        }

        public int GetEntryCount()
        {
            return Entries.Count;
        }

        /// <summary>
        /// Returns the live list, so additions made through it bypass the ordering that Set keeps.
        /// </summary>
        public List<RangeEntry> GetEntries()
        {
            return Entries;
        }
    }
}
