/*
 * Kinds of toast popup; QuestUnlocked is the default zero value.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Enums
{
    public enum ToastPopupTypes
    {
        QuestUnlocked,
        QuestCompleted,
        InGameStoreNewItems,
        PointEventPointsReceived,
    }
}
