/*
 * Keeps the client's current and previous application state. The internal setter copies the
 * outgoing state into PrevApplicationState unless it is Initialization or Unknown, logs both, then
 * stores the new value. Reset moves the state back to Initialization.
 */
using ElroRia.RiftWorlds.Communication.Model;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Enum;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Application.Model
{
    public class ApplicationStateModel : BaseModel
    {
        private ApplicationStates applicationState;
        
        public ApplicationStates ApplicationState
        {
            get
            {
                return applicationState;
            } 
            internal set
            {
                // For example, moving from Fight to another state records Fight as previous, while
                // leaving Initialization keeps the earlier previous state.
                if (applicationState != ApplicationStates.Initialization && applicationState != ApplicationStates.Unknown)
                    PrevApplicationState = applicationState;

                Log.Info(LogCategory.Application, 3, ">>>>>>>>>>>>>>>>>>>>>>>>>> Previous Application state: " + PrevApplicationState);
                Log.Info(LogCategory.Application, 3, ">>>>>>>>>>>>>>>>>>>>>>>>>> Current Application state: " + value);

                applicationState = value;
            }
        }

        public ApplicationStates PrevApplicationState { get; internal set; }

        public SceneNames Scene { get; internal set; }

        public ApplicationStateModel()
        {
            PrevApplicationState = ApplicationStates.Unknown;
            ApplicationState = ApplicationStates.Unknown;
        }

        internal override void Reset()
        {
            Log.Info(LogCategory.Application, 3, ">>>>>>>>>>>>>>>>>>>>>>>>>> Application state reset!");
            // Goes through the setter, so the state being left becomes previous; the next change,
            // which leaves Initialization, keeps that value.
            ApplicationState = ApplicationStates.Initialization;
        }
    }
}
