/*
 * Serializable spreadsheet row that gives a battle layout's name and its prefab asset path; the
 * path carries an AssetPath marker with the Prefab type.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs
{
    [System.Serializable]
    public class BattleLayoutVO : BaseConfigurationVO
    {
        [SpreadsheetCell("name")]
        public string Name;

        [AssetPath( AssetTypes.Prefab, true )]
        public string PrefabPath;
    }
}
