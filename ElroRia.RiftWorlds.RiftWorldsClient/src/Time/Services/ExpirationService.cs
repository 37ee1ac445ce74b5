/*
 * Tracks registered expirable objects and checks them on a recurring timer. The timer starts in
 * the constructor with no initial delay and a 1.0 interval, and each check calls OnExpired on
 * every valid entry whose timestamp has passed.
 */
using System;
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.General.Helpers.api;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Time.Services
{
	public class ExpirationService : BaseService
	{
		private const float defaultValidationInterval = 1.0f;

		private readonly List<IExpirable> expirableEntities;

		public ExpirationService()
		{
			expirableEntities = new List<IExpirable>();

			TimedActionHelper.RecurrentSystemAction(ValidateExpireables, 0.0f, defaultValidationInterval);
		}

		internal void RegisterExpirable(IExpirable expirable)
		{
			// Registering the same object twice keeps a single entry.
			if (!expirableEntities.Contains(expirable))
			{
				expirableEntities.Add(expirable);
			}
		}

		internal void UnregisterExpirable(IExpirable expirable)
		{
			expirableEntities.Remove(expirable);
		}

		public void ValidateExpireables()
		{
			var serverUtc = DateTimeHelper.ToUnixTime(DateTime.UtcNow);

			for (var i = 0; i < expirableEntities.Count; i++)
			{
				var expirable = expirableEntities[i];

				if (!expirable.IsValid())
				{
					continue;
				}

				// Inclusive comparison against the current UTC time converted by
				// DateTimeHelper.ToUnixTime: a timestamp equal to now, such as 1000 at 1000,
				// counts as expired.
				if (expirable.ExpirationTimestamp <= serverUtc)
				{
					expirable.OnExpired();
				}
			}
		}
	}
}
