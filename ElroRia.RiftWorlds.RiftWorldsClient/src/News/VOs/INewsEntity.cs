/*
 * Read-only news item with title and description text ids, a visuals path, and link and guide data
 * each paired with a bool Has flag; GuideType reuses QuestConditionTypes.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Quests;

namespace ElroRia.RiftWorlds.RiftWorldsClient.News.VOs
{
    public interface INewsEntity
    {
        string  TitleTextId { get;}
        string  DescriptionTextId { get;}
        string  VisualsPath { get; }
        bool    HasUrl { get; }
        string  Url { get; }
        string  UrlLabel { get; }
        bool    HasGuide { get; }
        QuestConditionTypes GuideType { get; }
        int     GuideParameter { get; }
        string  GuideLabel { get; }
    }
}
