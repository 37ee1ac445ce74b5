/*
 * Holds one news item as read-only properties that the internal constructor copies from a
 * NewsConfigurationVO. HasUrl and HasGuide are computed from Url and GuideType rather than stored.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.News.Balancing.VOs;
using Com.Elroria.Riftworlds.Protobuf.Data.Quests;

namespace ElroRia.RiftWorlds.RiftWorldsClient.News.VOs
{
	public class NewsEntity : INewsEntity
	{
		public int Id { get; private set; }

		public string TitleTextId { get; private set; }

		public string DescriptionTextId { get; private set; }

		public string VisualsPath { get; private set; }

		/// <summary>
		/// A null Url and an empty Url both count as no link.
		/// </summary>
		public bool HasUrl
		{
			get { return !string.IsNullOrEmpty(Url); }
		}

		public string Url { get; private set; }

		public string UrlLabel { get; private set; }

		/// <summary>
		/// A guide counts as present for any GuideType other than NoneConditionType.
		/// </summary>
		public bool HasGuide
		{
			get { return GuideType != QuestConditionTypes.NoneConditionType; }
		}

		public QuestConditionTypes GuideType { get; private set; }

		public int GuideParameter { get; private set; }

		public string GuideLabel { get; private set; }

		internal NewsEntity(NewsConfigurationVO configuration)
		{
			Id = configuration.Id;
			TitleTextId = configuration.TitleTextId;
			// DescriptionTextId is filled from the configuration's Description field.
			DescriptionTextId = configuration.Description;
			VisualsPath = configuration.VisualsPath;
			Url = configuration.Url;
			UrlLabel = configuration.UrlLabel;
			GuideType = configuration.GuideType;
			GuideParameter = configuration.GuideParameter;
			GuideLabel = configuration.GuideLabel;
		}
	}
}
