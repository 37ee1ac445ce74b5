/*
 * Step lifecycle from inactive through active to finished, with explicit values 0 to 2.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Tutorial
{
    public enum TutorialStepStates
    {
        InActive = 0,
        Active = 1,
        Finished = 2
    }
}
