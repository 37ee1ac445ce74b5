/*
 * An exception type that only passes its message to Exception.
 */
namespace ElroRia.RiftWorlds.Communication.Manage
{
	using System;

	public class SignalBindingException : Exception
	{
		public SignalBindingException(string message) : base(message)
		{
		}
	}
}
