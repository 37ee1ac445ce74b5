using ElroRia.RiftWorlds.Communication.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Model
{
    /// <summary>
    /// This model stores the overall
    /// pve progress
    /// </summary>
    ///
    public class PvEProgressModel : BaseModel
    {
        //-----------------------------
        // Getter/Setter Methods
        //-----------------------------

        /// <summary>
        /// Returns the overall pve progress
        /// </summary>
        public PvEProgressVO PvEProgressVO { get; internal set; }

        //-----------------------------
        // Overrides and Inits
        //-----------------------------
        internal override void Reset()
        {
            // After a reset, readers of PvEProgressVO must handle null until new progress data is
            // stored.
            PvEProgressVO = null;
        }
        /* -------------------------------- */
    }
}
