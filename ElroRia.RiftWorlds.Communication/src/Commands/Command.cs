namespace ElroRia.RiftWorlds.Communication.Commands
{
	/// <summary>
	/// A unit of work bound to a signal of the same arity; the signal calls Execute with its data.
	/// </summary>
	public abstract class Command
	{
		public abstract void Execute();
	}

	public abstract class Command<T>
	{
		public abstract void Execute(T data1);
	}

	public abstract class Command<T, U>
	{
		public abstract void Execute(T data1, U data2);
	}

	public abstract class Command<T, U, V>
	{
		public abstract void Execute(T data1, U data2, V data3);
	}

	public abstract class Command<T, U, V, W>
	{
		public abstract void Execute(T data1, U data2, V data3, W data4);
	}
}
