/*
 * Holds one skill's balancing row, whose fields are filled from the spreadsheet columns named in
 * the SpreadsheetCell attributes. It also holds LevelRangeVO, a list of level thresholds that
 * turns a level into a stepped value, such as the skill cooldown. Set keeps the entries ordered by
 * RequiredLevel, and GetValue depends on that order: it returns the value of the last threshold
 * that is not above the level. GetValue also remembers the index of its last match, so a run of
 * rising levels resumes from there instead of rescanning.
 */
using System;
using System.Collections.Generic;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.Helper;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs
{
    [Serializable]
    public class SkillConfigurationVO
    {
        [SpreadsheetCell("Id")]
        public int Id;

        [SpreadsheetCell("Name")]
        public string Name;

        [SpreadsheetCell("Category")]
        public SkillCategory Category;

        [SpreadsheetCell("Type")]
        public SkillTypes Type;

        [NumberValidator(min: 1)]
        [SpreadsheetCell("MaxLevel")]
        public int MaximalLevel;

        [SpreadsheetCell("RequiredStarValue")]
        [NumberValidator(min: 1, max: 7)]
        public int RequiredStarValue;

        [SpreadsheetCell("RequiredAwakeningLevel")]
        public int RequiredAwakeningLevel;

        [SpreadsheetCell("Range")]
        public float Range;

        [SpreadsheetCell("BlocksWalking")]
        public Boolean BlocksWalking;

        [SpreadsheetCell("MaximalDuration")]
        public float MaximumDuration;

        /// <summary>
        /// Read as an outer group whose header column is the Entries property, so the cooldown rows
        /// fill LevelRangeVO.Entries.
        /// </summary>
        [SpreadsheetCell("Cooldown", isOuterGroup: true,
            headerColumnIdentifier: LevelRangeVO.ENTRIES_PROP)]
        public LevelRangeVO Cooldown;

        [AssetPath(AssetTypes.CameraConfiguration, false)]
        public string PathCamera;

        [NonSerialized]
        public ReactVO ReactData;

        public override string ToString()
        {
            return string.Format("[SkillConfig] {0} ({1})", Name, Id);
        }

        public string NameLocaTag
        {
            get
            {
                // For Id 12 this gives "skill_name_12"; the description tag follows the same
                // pattern.
                return "skill_name_" + Id;
            }
        }

        public string DescriptionLocaTag
        {
            get
            {
                return "skill_description_" + Id;
            }
        }
    }

    [Serializable]
    public class LevelRangeVO
    {
        public const String ENTRIES_PROP = "Entries";

        [Serializable]
        public class RangeEntry
        {
            [SpreadsheetCell("Level")]
            public float RequiredLevel;
            [SpreadsheetCell("Value")]
            public float Value;

            public RangeEntry()
            {
                // The default threshold is int.MaxValue, so GetValue picks such an entry only for
                // a level at least that large.
                RequiredLevel = int.MaxValue;
                Value = 0;
            }

            public RangeEntry(float requiredLevel, float value)
            {
                RequiredLevel = requiredLevel;
                Value = value;
            }
        }

        [SpreadsheetCell(ENTRIES_PROP)]
        public List<RangeEntry> Entries;

        private int lastResultIndex;

        public LevelRangeVO()
        {
            Entries = new List<RangeEntry>();
            lastResultIndex = 0;
        }

        /// <summary>
        /// Keeps Entries sorted ascending. An equal level overwrites the value; otherwise the entry
        /// goes before the first larger level, or at the end. With levels 1 and 5, Set(3, v)
        /// inserts at index 1.
        /// </summary>
        public void Set(float requiredLevel, float value)
        {
            for (int i = 0; i < Entries.Count; i++)
            {
                RangeEntry entry = Entries[i];
                if (requiredLevel == entry.RequiredLevel)
                {
                    entry.Value = value;
                    return;
                }
                else if (requiredLevel < entry.RequiredLevel)
                {
                    Entries.Insert(i, new RangeEntry(requiredLevel, value));
                    return;
                }
            }
            Entries.Add(new RangeEntry(requiredLevel, value));
        }

        public float GetValue(float level)
        {
            float res = 0;
            if (Entries.Count > 0)
            {
                // A level lower than the cached match restarts the scan at index 0, since earlier
                // entries may apply.
                if (level < Entries[lastResultIndex].RequiredLevel)
                {
                    lastResultIndex = 0;
                }
                for (int i = lastResultIndex; i < Entries.Count; i++)
                {
                    RangeEntry entry = Entries[i];
                    // With entries (1, 10) and (5, 8), level 4 yields 10 and level 7 yields 8,
                    // while level 0 breaks at once and yields 0.
                    if (entry.RequiredLevel <= level)
                    {
                        res = entry.Value;
                        lastResultIndex = i;
                    }
                    else
                    {
                        break;
                    }
                }
            }
            return res;
        }

        public float GetHighestLevel()
        {
            // Takes the last entry as the highest, which holds when the list is sorted as Set
            // keeps it; an empty list gives 0.
            return Entries.Count <= 0 ? 0 : Entries[Entries.Count - 1].RequiredLevel;
        }

        public int GetEntryCount()
        {
          return Entries.Count;
        }

        public List<RangeEntry> GetEntries()
        {
          return Entries;
        }
    }
}
