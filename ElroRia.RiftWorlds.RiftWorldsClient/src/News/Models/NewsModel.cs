/*
 * Keeps the client's list of news entities. AddOrUpdate replaces any entry that has the same Id,
 * and ClearNews empties the list. HasNews and NewsCount both read the list's count.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.News.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.News.Models
{
	public class NewsModel : BaseModel
	{
		internal IList<NewsEntity> NewsList { get; private set; }

		public bool HasNews
		{
			get { return NewsList.Count > 0; }
		}

		public int NewsCount
		{
			get { return NewsList.Count; }
		}

		internal NewsModel()
		{
			NewsList = new List<NewsEntity>();
		}

		internal void AddOrUpdate(NewsEntity newsEntity)
		{
			//Remove entity if it exists
			for (var i = 0; i < NewsList.Count; i++)
			{
				var entity = NewsList[i];

				if (entity.Id == newsEntity.Id)
				{
					NewsList.RemoveAt(i);
					break;
				}
			}

			// The new or replacing entity is appended, so an updated entry moves to the end of the
			// list; removing the match first keeps each Id in the list once.
			NewsList.Add(newsEntity);
		}

		internal void ClearNews()
		{
			NewsList.Clear();
		}
	}
}
