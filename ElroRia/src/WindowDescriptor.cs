/*
 * Holds the id and flags for a window or scene; WindowStackManager keys its cache on Id and treats
 * an entry with IsScene set as having no window object.
 */
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.MetaLoop;

public class WindowDescriptor
{
    public SceneStates Id;
    public bool IsScene;
    public bool IsFullScreen;
    public bool IsModal;
    public string ObjectName;

    public WindowDescriptor(SceneStates id, bool isScene, bool isFullScreen, bool isModal, string objectName)
    {
        Id = id;
        IsScene = isScene;
        IsFullScreen = isFullScreen;
        IsModal = isModal;
        ObjectName = objectName;
    }
}
