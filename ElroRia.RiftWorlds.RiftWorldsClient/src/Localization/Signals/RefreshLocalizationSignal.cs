/*
 * Parameterless signal that LocalizationConfigEntry binds without a command, so only listeners
 * react to it.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Localization.Signals
{
    public class RefreshLocalizationSignal : Signal
    {
        public RefreshLocalizationSignal()
            : base()
        {

        }
    }
}
