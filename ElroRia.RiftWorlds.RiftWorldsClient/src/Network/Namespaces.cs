// Network namespaces that files import and that hold nothing yet.
namespace ElroRia.RiftWorlds.RiftWorldsClient.Network.Utils { }
namespace ElroRia.RiftWorlds.RiftWorldsClient.Network.VOs { }
namespace ElroRia.RiftWorlds.RiftWorldsClient.Network.DebugServices { }
namespace ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Enums { }
