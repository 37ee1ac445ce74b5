/*
 * Stores the player's PvP progress data together with a loading state; the internal update methods
 * replace each one whole.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Player;
using ElroRia.RiftWorlds.Communication.Model;
using ElroRia.RiftWorlds.Communication.Vo;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Model
{
    public class PvPProgressModel : BaseModel
    {
        #region Public Properties
        public PvPProgressLoadingStates CurrentState { get; private set; }

        public PvPProgressVO Progress { get; private set; }

        #endregion

        public PvPProgressModel():base()
        {
            CurrentState = PvPProgressLoadingStates.NotAvailable;
            Progress = new PvPProgressVO();
        }

        #region API

        internal void UpdateCurrentState(PvPProgressLoadingStates state)
        {
            CurrentState = state;
        }

        internal void UpdateProgress(PvPProgressVO newProgress)
        {
            Progress = newProgress;
        }

        #endregion

        #region Reset
        /// <summary>
        /// Reset returns the state to NotAvailable but sets Progress to null, not to the empty
        /// PvPProgressVO the constructor creates. Readers after a reset must therefore handle null
        /// until UpdateProgress runs.
        /// </summary>
        internal override void Reset()
        {
            CurrentState = PvPProgressLoadingStates.NotAvailable;
            Progress = null;
        }
        #endregion
    }
}
