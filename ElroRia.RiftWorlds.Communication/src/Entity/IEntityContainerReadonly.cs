using ElroRia.RiftWorlds.Communication.Model;
using System.Collections.Generic;

namespace ElroRia.RiftWorlds.Communication.Entity
{
    /// <summary>
    /// Read-only view of entities keyed by integer id.
    /// </summary>
    public interface IEntityContainerReadonly<T> : IModelReadonly
    {
        // Get an entity model by its id.
        T Get(int id);
        ICollection<int> Keys { get; }
    }
}
