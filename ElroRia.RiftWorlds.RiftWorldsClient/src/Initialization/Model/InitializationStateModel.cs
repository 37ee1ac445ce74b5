/*
 * Holds the initialization flow's state: the current step, the running login sequence and whether
 * a content update is needed.
 */
using ElroRia.RiftWorlds.Communication.Model;
using ElroRia.RiftWorlds.Communication.Sequence;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Model
{
    /// <summary>
    /// Store data associated with the Initialization Flow
    /// </summary>
    public class InitializationStateModel : BaseModel
    {
        public InitializationStates CurrentState { get; internal set; }
		public SequenceOnce InitializationSequence { get; internal set; }

		/// <summary>
		/// False when no sequence is stored, as after construction or after Reset.
		/// </summary>
		public bool IsInitializationRunning { get { return ( InitializationSequence != null && InitializationSequence.IsRunning ); } }
		public bool ContentUpdateIsRequired { get; set; }


        public InitializationStateModel()
		{
			this.CurrentState = InitializationStates.Unknown;
			this.InitializationSequence = null;
			this.ContentUpdateIsRequired = true;
        }

        internal override void Reset()
        {
            CurrentState = InitializationStates.Unknown;
			if( this.InitializationSequence != null )
			{
				// The sequence is interrupted before the reference is cleared, so a reset stops it
				// rather than only dropping it; ContentUpdateIsRequired keeps its value.
				this.InitializationSequence.Interrupt();
				this.InitializationSequence = null;
			}
        }
    }
}
