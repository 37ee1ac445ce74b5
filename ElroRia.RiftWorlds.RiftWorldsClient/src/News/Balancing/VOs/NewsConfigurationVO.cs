/*
 * One news row from a configuration spreadsheet. It holds a title text id, a description, a
 * visuals path, a link with its label, and a guide described by a quest condition type, a
 * parameter and a label. Each field maps to the named column.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Quests;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.News.Balancing.VOs
{
    [System.Serializable]
    public class NewsConfigurationVO : BaseConfigurationVO
    {
        [SpreadsheetCell("title")] public string TitleTextId;
        [SpreadsheetCell("description")] public string Description;
        [SpreadsheetCell("visualsPath")] public string VisualsPath;
        [SpreadsheetCell("url")] public string Url;
        [SpreadsheetCell("urlLabel")] public string UrlLabel;

        [SpreadsheetCell("guideType")] public QuestConditionTypes GuideType;
        [SpreadsheetCell("guideParameter")] public int GuideParameter;
        [SpreadsheetCell("guideLabel")] public string GuideLabel;
    }
}
