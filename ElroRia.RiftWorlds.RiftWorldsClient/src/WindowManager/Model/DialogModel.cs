using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication.Model;
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Model
{
    /// <summary>
    /// this model keeps track of the currently active dialog
    /// It allows you to register to an event whenever a specific dialog is opened
    /// </summary>
	public class DialogModel : BaseModel
	{
        /// <summary>
        /// Registers listeners when a specific dialog is opened<br />
        /// *Allows registering an once Listener which will be removed after being triggered once
        /// </summary>
        private class DialogMapper
        {
            public readonly List<Signal> OnceListeners;
            public readonly List<Signal> Listeners;

            public DialogMapper()
            {
                OnceListeners = new List<Signal>();
                Listeners = new List<Signal>();
            }

            /// <summary>
            /// The once-listeners fire first and are cleared before the lasting ones run. A
            /// once-listener added during its own dispatch is cleared without firing.
            /// </summary>
            public void Dispatch()
            {
                for (int i = 0; i < OnceListeners.Count; i++)
                {
                    Signal signal = OnceListeners[i];
                    signal.Dispatch();
                }
                OnceListeners.Clear();

                // Count is read on each pass, so a listener added during dispatch also runs in the
                // same round.
                for (int i = 0; i < Listeners.Count; i++)
                {
                    Signal signal = Listeners[i];
                    signal.Dispatch();
                }
            }
        }


        /// <summary>
        /// Filled lazily by GetMapper; entries are never removed, even after all their listeners
        /// go.
        /// </summary>
        private readonly IDictionary<DialogNames, DialogMapper> dialogMappings;

		public DialogNames ActiveDialog { get; private set; }

		internal DialogModel()
		{
			dialogMappings = new Dictionary<DialogNames, DialogMapper>();
		}

        /// <summary>
        /// executes a signal whenever a specific dialog is opened<br />
        /// WARNING: Unmapping is required
        /// </summary>
        public void MapOpenedSignal(DialogNames dialog, Signal signal)
		{
			// The same signal added twice fires twice per opening.
			GetMapper(dialog).Listeners.Add(signal);
		}

        /// <summary>
        /// executes a signal whenever a specific dialog is opened<br />
        /// Signal is automatically unmapped
        /// </summary>
        public void MapOpenedSignalOnce(DialogNames dialog, Signal signal)
		{
			GetMapper(dialog).OnceListeners.Add(signal);
		}

		/// <summary>
		/// Takes the signal out of both lists, but only one copy from each; unknown dialogs get an
		/// empty mapper created.
		/// </summary>
		public void RemoveOpenedSignal(DialogNames dialog, Signal signal)
		{
			DialogMapper mapper = GetMapper(dialog);
			mapper.OnceListeners.Remove(signal);
			mapper.Listeners.Remove(signal);
		}

		/// <summary>
		/// ActiveDialog is set before the listeners run, so they see the new dialog.
		/// </summary>
		internal void SetActiveDialog(DialogNames dialog)
		{
			ActiveDialog = dialog;

			DialogMapper mapper;
			if (dialogMappings.TryGetValue(dialog, out mapper))
			{
				mapper.Dispatch();
			}
		}

		private DialogMapper GetMapper(DialogNames dialog)
		{
			DialogMapper Mapper;
			if (!dialogMappings.TryGetValue(dialog, out Mapper))
			{
				Mapper = new DialogMapper();
				dialogMappings[dialog] = Mapper;
			}

			return Mapper;
		}
	}
}
