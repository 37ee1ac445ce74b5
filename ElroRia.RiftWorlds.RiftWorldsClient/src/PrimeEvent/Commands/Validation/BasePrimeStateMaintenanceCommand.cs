using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Service;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Commands.Validation
{
	/// <summary>
	/// Base state maintenance command for "prime" logic.
	/// Checks the state of an active prime offer: whether it is time to activate upcoming or
	/// transform an active one into a completed one.
	/// </summary>
	internal abstract class BasePrimeStateMaintenanceCommand : Command<BasePrimeService>
	{
		#region Implementation

		/// <summary>
		/// Executes the current command.
		/// </summary>
		public sealed override void Execute(BasePrimeService primeService)
		{
			// The timer is updated before the state is checked, so transitions are decided on the
			// current remaining time.
			primeService.UpdateTimer();
			MaintainState();
		}

		#endregion

		#region Abstract

		/// <summary>
		/// Base prime state maintenance method.
		/// Must be implemented by children that need to know when their state was transitioned.
		/// Ex.: Time based offer is supposed to deactivate when time has expired..
		/// </summary>
		protected abstract void MaintainState();

		#endregion
	}
}
