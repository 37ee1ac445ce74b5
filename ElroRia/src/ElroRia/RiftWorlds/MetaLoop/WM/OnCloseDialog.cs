/*
 * Handler signature that receives the BaseDialog being closed and returns nothing.
 */
namespace ElroRia.RiftWorlds.MetaLoop.WM;

public delegate void OnCloseDialog(BaseDialog baseDialog);
