using System;

namespace ElroRia.RiftWorlds.GeneralUtilities.StateMachine.Linear
{
    
	/// <summary>
	/// Completion is signalled through onComplete, so a state may finish after EnterState returns.
	/// </summary>
	public interface ILinearState
	{
		// Possibility for initialization code
        void EnterState(Action onComplete);
	}
}
