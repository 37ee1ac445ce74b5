/*
 * Configures the file module by registering one FileService instance in ServiceRegistry, while the
 * signal, model, server command and entity update hooks stay empty.
 */
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.FileIO.External;
using ElroRia.RiftWorlds.RiftWorldsClient.FileIO.Services;
using ElroRia.RiftWorlds.Communication;

namespace ElroRia.RiftWorlds.RiftWorldsClient.FileIO.Config
{
    class FileConfigEntry : GameConfigEntry
    {
        public override void SetupSignalCommandBindings()
        {
        }

        public override void SetupServicesBindings()
        {
            // FileService resolves IFileProvider on each call, so the provider only has to be
            // registered before files are first accessed.
            ServiceRegistry.Bind<FileService>(new FileService());
        }

        public override void SetupModelBindings()
        {
        }

        public override void SetupServerCommandBindings()
        {
        }

        public override void SetupEntityUpdateBindings()
        {
        }
    }
}
