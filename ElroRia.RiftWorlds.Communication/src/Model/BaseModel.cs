namespace ElroRia.RiftWorlds.Communication.Model
{
	/// <summary>
	/// Marks a read-only view of a model.
	/// </summary>
	public interface IModelReadonly
	{
	}

	/// <summary>
	/// State kept in the model registry. Reset returns it to its initial state when the
	/// application resets; a model with such state overrides it.
	/// </summary>
	public abstract class BaseModel : IModelReadonly
	{
		protected BaseModel()
		{
		}

		internal virtual void Reset()
		{
		}
	}
}
