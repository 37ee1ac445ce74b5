/*
 * Keeps hero VOs per player in two levels, with an outer dictionary keyed by player id and inner
 * dictionaries keyed by hero id. Heroes enter only through AddWithProto, which builds a HeroVO
 * from the proto. A duplicate id is logged and ignored, keeping the first entry. UpdateWithProto
 * changes an existing VO in place and Remove deletes one hero; both log and do nothing when the
 * player or the hero is missing. Reset swaps in a new empty dictionary.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication.Model;
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.VOs;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Model
{
  class HeroModel : BaseModel
  {
    /// <summary>
    /// The setter is private, and Reset replaces the whole dictionary, so a caller holding the old
    /// reference keeps seeing the old contents.
    /// </summary>
    internal Dictionary<long, Dictionary<long, HeroVO>> Heroes { get; private set; }

    internal HeroModel()
    {
      Heroes = new Dictionary<long, Dictionary<long, HeroVO>>();
    }

    internal override void Reset()
    {
      Heroes = new Dictionary<long, Dictionary<long, HeroVO>>();
    }

    internal void AddWithProto(HeroProto heroProto)
    {
      Add(HeroVO.CreateWithProto(heroProto));
    }

    private void Add(HeroVO heroVo)
    {
      Dictionary<long, HeroVO> heroesDict;
      var playerId = heroVo.PlayerId;
      // A player's first hero creates that player's inner dictionary.
      if (!Heroes.TryGetValue(playerId, out heroesDict))
      {
        heroesDict = new Dictionary<long, HeroVO>();
        Heroes.Add(heroVo.PlayerId, heroesDict);
      }

      // For example, adding hero 5 twice for player 3 keeps the first VO and logs a warning, and
      // the second VO's values are dropped; changing an existing hero is done with
      // UpdateWithProto.
      if (!heroesDict.ContainsKey(heroVo.Id))
      {
        heroesDict.Add(heroVo.Id, heroVo);
      }
      else
      {
        Log.Warning(LogCategory.DEFAULT_RW, LogPriority.NOTICE,
                      "Entity update: unable to add Hero with id " + heroVo.Id + "; this hero is aleady present in the collection!");
      }
    }

    internal void Remove(long playerId, long heroId)
    {
      Dictionary<long, HeroVO> heroesDict;
      if (!Heroes.TryGetValue(playerId, out heroesDict))
      {
        Log.Warning(LogCategory.DEFAULT_RW, LogPriority.NOTICE,
          "Cannot remove hero from player - no hero data exists for player: " + playerId);
        return;
      }

      // Removing a player's last hero leaves an empty inner dictionary for that player rather than
      // deleting the player key.
      if (!heroesDict.Remove(heroId))
      {
        Log.Warning(LogCategory.DEFAULT_RW, LogPriority.NOTICE,
                      "Entity update: unable to remove Hero with id " + heroId + " from player " + playerId);
      }
    }

    internal void UpdateWithProto(HeroProto heroProto)
    {
      Dictionary<long, HeroVO> heroesDict;

      var playerId = heroProto.PlayerId;
      // This method never creates entries: an unknown player or hero id only logs a warning.
      if (!Heroes.TryGetValue(playerId, out heroesDict))
      {
        Log.Warning(LogCategory.DEFAULT_RW, LogPriority.NOTICE,
                     "Cannot update hero on player - no hero data exists for player: " + playerId);
        return;
      }

      HeroVO heroVo;
      if (!heroesDict.TryGetValue(heroProto.HeroId, out heroVo))
      {
        Log.Warning(LogCategory.DEFAULT_RW, LogPriority.NOTICE,
          "Entity update: unable to update Hero with id " + heroProto.HeroId + "; this hero was not found!");
        return;
      }

      // The VO is changed in place, so any code holding this HeroVO sees the update.
      heroVo.UpdateWithProto(heroProto);
    }
  }
}
