// Namespaces that files import and that hold nothing yet.
namespace ElroRia.RiftWorlds.Communication.Model.Interfaces { }
namespace ElroRia.RiftWorlds.Communication.Vo { }
namespace ElroRia.RiftWorlds.Communication.Vos { }
namespace ElroRia.RiftWorlds.Communication.Event.Feature { }
namespace ElroRia.RiftWorlds.Communication.Components.Services { }
namespace ElroRia.RiftWorlds.Communication.Components.Disposables { }
namespace ElroRia.RiftWorlds.Communication.BaseValueObject { }
namespace ElroRia.RiftWorlds.Communication.Balancing { }
namespace ElroRia.RiftWorlds.Communication.General.api { }
