using System;
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Gacha.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Gacha.Services
{
	/// <summary>
	/// A GachaService is the service that is responsible with
	/// the gacha related operations.
	/// This service collects all player's tickets and delivers them
	/// in sorted order to a requester.
	/// </summary>
	public class GachaService : BaseService
	{
		/// <summary>
		/// Returns a sorted list (descending) of all available player's 
		/// tickets where the first ticket is the most expensive one
		/// and last element is the least expensive one.
		/// </summary>
		/// <returns>A descending sorted list with all available player's tickets</returns>
		public List<TicketVO> GetSortedListOfAvailablePlayerTickets()
		{
			// get current player tickets
			PlayerService playerService = ServiceRegistry.Get<PlayerService>();
			PlayerVO player = playerService.GetCurrentPlayer();

			List<TicketVO> availableTickets;
			// Both a null map and an empty one give an empty list, so callers never have to check
			// for null.
			if (player.Tickets == null || player.Tickets.Count == 0)
			{
				availableTickets = new List<TicketVO>(0);
				Log.Info(LogCategory.Gacha, "No tickets available!");
			} else
			{
				Log.Info(LogCategory.Gacha, "Tickets available: " + player.Tickets.Count);
				// The list is sized to the ticket count up front, so filling it does not grow the
				// backing array.
				availableTickets = new List<TicketVO>(player.Tickets.Count);
				availableTickets.AddRange(player.Tickets.Values);
			}

			// The order comes entirely from the gacha configuration's ticket comparison on config
			// ids. The sort is not stable, so tickets that compare equal may come back in any
			// order.
			availableTickets.Sort((a, b) =>
			{
				// The configuration service is looked up again on every comparison the sort makes.
				return ServiceRegistry.Get<GachaConfigurationService>().CompareTickets(a.ConfigId, b.ConfigId);
			});

			return availableTickets;
		}
	}
}
