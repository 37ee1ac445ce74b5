/*
 * IFileProvider that reports an empty persistent directory, leaving FileService paths without a
 * base folder.
 */
using ElroRia.RiftWorlds.Communication.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.FileIO.External
{
	public class DummyFileProvider : ExternalService, IFileProvider
	{
        public string GetPersistentDirectory()
        {
            return string.Empty;
        }
    }
}
