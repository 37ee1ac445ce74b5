/*
 * Declares a parameterless void delegate for thread dispatching.
 */
namespace ElroRia.RiftWorlds.Communication.Services
{
    public delegate void ThreadDispatcherDelegate();
}
