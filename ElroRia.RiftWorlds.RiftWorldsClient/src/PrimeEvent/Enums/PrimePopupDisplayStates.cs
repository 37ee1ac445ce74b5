/*
 * NotDisplayed is the default zero value, and Displayed is 1.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Enums
{
    public enum PrimePopupDisplayStates
    {
        NotDisplayed,
        Displayed
    }
}
