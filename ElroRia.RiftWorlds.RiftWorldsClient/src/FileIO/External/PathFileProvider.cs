using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Helpers.External;

namespace ElroRia.RiftWorlds.RiftWorldsClient.FileIO.External
{
	/// <summary>
	/// The persistent directory is the path provider's persistent folder.
	/// </summary>
	public class PathFileProvider : ExternalService, IFileProvider
	{
        public string GetPersistentDirectory()
        {
            return ExternalDependenciesRegistry.Get<IPathProvider>().PersistentDataPath;
        }
    }
}
