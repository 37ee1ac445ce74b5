/*
 * Holds the client's rune inventory as a dictionary keyed by rune id. It is filled and pruned by
 * UpdateRuneInventoryCommand and read through GetRune and GetRunes. Reset empties it, and the
 * constructor calls Reset right after creating the dictionary.
 */
using System.Collections.Generic;
using System.Text;
using ElroRia.RiftWorlds.Communication.Model;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.Extensions;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.impl;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Model
{
	public class RuneModel : BaseModel
	{
		/// <summary>
		/// Keys are long, while RemoveRune(int) passes an int id that widens implicitly to the key
		/// type.
		/// </summary>
		internal readonly IteratableDictionary<long, RuneVO> Runes;
		
		public RuneModel()
		{
			Runes = new IteratableDictionary<long, RuneVO>();
			Reset();
		}
		
		public IReadyOnlyList<RuneVO> GetRunes()
		{
			return Runes.Values.ToReadOnly();
		}

		public override string ToString()
		{
			if(Runes.Count == 0)
				return "No Runes";
			
			StringBuilder sb = new StringBuilder();
			foreach(RuneVO rune in Runes.Values)
			{
				sb.Append(rune);
			}
			return sb.ToString();
		}
		
		internal RuneVO GetRune(long runeId)
		{	
			RuneVO rune;
			// Callers such as AddOrUpdateRune treat a null result as an unknown id and create a
			// new VO.
			Runes.TryGetValue(runeId, out rune);
			return rune;
		}

		internal override void Reset()
		{
			Runes.Clear();
		}
		
		internal void AddRunes(IList<RuneVO> newRunes)
		{
			for(int i = 0; i < newRunes.Count; i++)
			{
				RuneVO rune = newRunes[i];
				AddRune(rune); 
			}	
		}
		
		internal void AddRune(RuneVO rune)
		{
			// Indexer assignment replaces any VO already stored under the same id instead of
			// adding a second entry.
			Runes[rune.RuneId] = rune;
		}

		internal void RemoveRune(RuneVO rune)
		{
			RemoveRune(rune.RuneId);
		}
		
		internal void RemoveRune(int runeId)
		{
			Runes.Remove(runeId);
		}
	}
}
