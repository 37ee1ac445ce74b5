using ElroRia.RiftWorlds.Communication.Model;
using System.Collections.Generic;

namespace ElroRia.RiftWorlds.Communication.Entity
{
	/// <summary>
	/// A model holding entities under ids it hands out itself, counting from 1.
	/// </summary>
	public class ModelEntityContainer<T> : BaseModel, IEntityContainerReadonly<T>
	{
		private readonly Dictionary<int, T> entities = new Dictionary<int, T>();
		private int lastId;

		public ICollection<int> Keys
		{
			get { return entities.Keys; }
		}

		public int Register(T entity)
		{
			lastId++;
			entities.Add(lastId, entity);
			return lastId;
		}

		public T Get(int id)
		{
			T entity;
			entities.TryGetValue(id, out entity);
			return entity;
		}
	}
}
