using ElroRia.RiftWorlds.RiftWorldsClient.Network.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.VOs
{
    /// <summary>
    /// A rune upgrade forecast, showing the pool for upgrading a rune's secondary effect.
    /// </summary>
    public class RuneUpgradeForecastVO
    {
        #region Properties

        /// <summary>
        /// The setters are internal, so only this assembly can change the forecast after
        /// construction.
        /// </summary>
        public RuneVO Rune { get; internal set; }
        public RuneUpgradeForecastSecondaryEffect SecondaryEffect { get; internal set; }

        #endregion Properties

        #region Methods

        public RuneUpgradeForecastVO(RuneVO rune, RuneUpgradeForecastSecondaryEffect effect)
        {
            Rune = rune;
            SecondaryEffect = effect;
        }

        #endregion Methods
    }
}
