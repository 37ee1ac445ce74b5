using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Persistence.Local.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model
{
    /// <summary>
    /// Contains information about the battle timer.
    /// </summary>
    public class BattleTimeModel : BaseModel
    {
        /// <summary>
        /// The local storage key under which the fast-mode setting is stored.
        /// </summary>
        const string fastModeActivePreference = "FastModeActive";

        /// <summary>
        /// Gets the state.
        /// </summary>
        /// <value>The state.</value>
        public BattleTimeServiceStates State { get; internal set; }

        /// <summary>
        /// Gets the time since battle started.
        /// </summary>
        /// <value>The time since battle started.</value>
        public float TimeSinceBattleStarted { get; internal set; }

        /// <summary>
        /// Gets a value indicating whether the game is in fast mode.
        /// </summary>
        /// <value><c>true</c> if fast mode active; otherwise, <c>false</c>.</value>
        public bool FastModeActive { get; internal set; }

        /// <summary>
        /// Reads the saved fast-mode setting on construction, so the storage provider must already
        /// be registered when the model is created.
        /// </summary>
        public BattleTimeModel()
        {
            UpdateFromLocalStorage();
        }

        /// <summary>
        /// Write all modifiable fields to local storage.
        /// </summary>
        public void SaveToLocalStorage()
        {
            // Only FastModeActive is saved. State and the elapsed time are not stored.
            var localKeyValueStorageProvider = ExternalDependenciesRegistry.Get<ILocalKeyValueStorageProvider>();

            localKeyValueStorageProvider.SetBool(fastModeActivePreference, FastModeActive);
        }

        #region  Internal and private members

        void UpdateFromLocalStorage()
        {
            var localKeyValueStorageProvider = ExternalDependenciesRegistry.Get<ILocalKeyValueStorageProvider>();

            // Falls back to false when nothing has been saved yet.
            FastModeActive = localKeyValueStorageProvider.GetBool(fastModeActivePreference, false);
        }

        #endregion
    }
}
