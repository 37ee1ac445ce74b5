/*
 * Handler signature that receives the BaseDialog being hidden and returns nothing.
 */
namespace ElroRia.RiftWorlds.MetaLoop.WM;

public delegate void OnHideDialog(BaseDialog baseDialog);
