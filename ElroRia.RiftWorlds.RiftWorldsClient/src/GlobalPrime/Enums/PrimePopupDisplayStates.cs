/*
 * Whether a prime popup has been shown; 0 is the default and means not shown.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Enums
{
	public enum PrimePopupDisplayStates
	{
		NotDisplayed = 0,
		Displayed = 1
	}
}
