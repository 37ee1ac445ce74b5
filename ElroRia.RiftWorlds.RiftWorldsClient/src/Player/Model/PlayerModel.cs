using System.Collections.Generic;
using System.Linq;
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using ElroRia.RiftWorlds.Communication.Model;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Player.Model
{
	/// <summary>
	/// Model containing all player related information
	/// </summary>
	public class PlayerModel : BaseModel
	{
		
		/// <summary>
		/// Player as value objects. The service provides the necessary methods.
		/// </summary>
		public Dictionary<long, PlayerVO> Players { get; internal set; }

		/// <summary>
		/// Constructor
		/// </summary>
		public PlayerModel()
		{
			Players = new Dictionary<long, PlayerVO>();
		}

		/// <summary>
		/// Adds or updates (if player already exists) a player from protobuf to our model
		/// </summary>
		/// <returns>the new player vo</returns>
		internal PlayerVO AddOrUpdate(PlayerProto playerProto)
		{
			PlayerVO vo;

			// An existing VO is updated in place, so references held elsewhere stay valid and see
			// the new data.
			if(Players.TryGetValue(playerProto.PlayerId, out vo))
			{
				Log.Info(LogCategory.Communication, Category.Player, "Updating existing player in PlayerModel!");
				vo.UpdateWithProto(playerProto);
				return vo;
			}

			Log.Info(LogCategory.Communication, Category.Player, "Adding new player to PlayerModel!");

			vo = PlayerVO.CreateWithProto(playerProto);
			// Add is reached only after TryGetValue missed, so the key is never a duplicate here.
			Players.Add(playerProto.PlayerId, vo);
			return vo;
		}
	}
}
