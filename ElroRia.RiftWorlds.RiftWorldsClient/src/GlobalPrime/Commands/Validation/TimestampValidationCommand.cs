/*
 * An active expirable entity expires once its expiration timestamp is at or before the current UTC
 * Unix time; an inactive entity is ignored.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Commands.Validation
{
	/// <summary>
	/// A common command that handles timestamp validation of an IExpirable object.
	/// </summary>
	public class TimestampValidationCommand : Command<IExpirable>
	{
		public override void Execute(IExpirable expirableEntity)
		{
			if (expirableEntity.IsValid() == false)
			{
				return;
			}

			long currentTimestamp = DateTimeHelper.ToUnixTime(System.DateTime.UtcNow);

			// The comparison is less-or-equal, so a timestamp equal to now counts as expired; for
			// example, 1000 against 1000.
			if (expirableEntity.ExpirationTimestamp <= currentTimestamp)
			{
				expirableEntity.OnExpired();
			}
		}
	}
}
