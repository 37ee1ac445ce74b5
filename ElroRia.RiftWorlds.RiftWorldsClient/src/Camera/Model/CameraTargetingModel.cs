using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication.Model;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Camera.Model
{
    /// <summary>
    /// Holds the data used by services accessing the targeting functionality of the game camera.
    /// </summary>
    public class CameraTargetingModel : BaseModel
    {
        /// <summary>
        /// The inGameId of the currently active target.
        /// </summary>
        public int CurrentTargetId;
        
        /// <summary>
        /// The list of potential camera targets.
        /// </summary>
        public List<int> Targets = new List<int>();
    }
}
