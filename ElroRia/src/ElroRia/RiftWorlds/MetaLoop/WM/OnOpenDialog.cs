/*
 * Handler signature that receives the BaseDialog being opened and returns nothing.
 */
namespace ElroRia.RiftWorlds.MetaLoop.WM;

public delegate void OnOpenDialog(BaseDialog baseDialog);
