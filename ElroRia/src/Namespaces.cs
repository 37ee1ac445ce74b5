// Namespaces that files import and that hold nothing yet.
namespace ElroRia.RiftWorlds.Balancing { }
namespace ElroRia.RiftWorlds.Communication.Vos { }
namespace ElroRia.RiftWorlds.Gameplay.Model.Items.Enums { }
namespace ElroRia.RiftWorlds.HeroCollection.Services { }
namespace ElroRia.RiftWorlds.HomerunPlot.Manager { }
namespace ElroRia.RiftWorlds.HomerunPlot.UI.Tooltips { }
namespace ElroRia.RiftWorlds.HomerunUI.Dialog { }
namespace ElroRia.RiftWorlds.HomerunUI.ResourceBar { }
namespace ElroRia.RiftWorlds.MetaLoop.Common.Rune { }
namespace ElroRia.RiftWorlds.UI.Model.Enums { }
