/*
 * Stores at most one BaseRuntimeState per dialog name so a dialog's state can be kept and read
 * back later. Entries live until ClearRuntimeState removes them, and nothing here checks IsValid.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Services
{
    /// <summary>
    /// Use this service to store runtime states for dialogs that can be restored
    /// </summary>
    public class RuntimeStateService : BaseService
    {
        private Dictionary<DialogNames, BaseRuntimeState> runtimeStateStorage;

        public RuntimeStateService() : base()
        {
            // Keys are compared through DialogNamesComparer.Instance.
            runtimeStateStorage = new Dictionary<DialogNames, BaseRuntimeState>(DialogNamesComparer.Instance);
        }

        /// <summary>
        /// Returns null when no state is stored for the dialog.
        /// </summary>
        public BaseRuntimeState GetRuntimeState(DialogNames dialogName)
        {
            BaseRuntimeState runtimeState = null;

            if (runtimeStateStorage.TryGetValue(dialogName, out runtimeState))
            {
                return runtimeState;
            }

            return null;
        }

        public bool RuntimeStateExists(DialogNames dialogName)
        {
            return runtimeStateStorage.ContainsKey(dialogName);
        }

        /// <summary>
        /// This overwrites any earlier state for the same dialog. A null state is stored and reads
        /// back as null, while RuntimeStateExists still returns true.
        /// </summary>
        public void SetRuntimeState(DialogNames dialogName, BaseRuntimeState runtimeState)
        {
            runtimeStateStorage[dialogName] = runtimeState;
        }

        public void ClearRuntimeState(DialogNames dialogName)
        {
            runtimeStateStorage.Remove(dialogName);
        }
    }
}
