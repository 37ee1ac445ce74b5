/*
 * The main direction of a drag, or None without movement.
 */
namespace ElroRia.RiftWorlds.Assets.Scripts.CoreLoop.Battle.UI.DropPhase
{
    public enum DragOrientation
    {
        None,
        Horizontal,
        Vertical
    }
}
