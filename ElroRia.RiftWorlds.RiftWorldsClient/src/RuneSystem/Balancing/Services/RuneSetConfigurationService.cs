/*
 * Loads the rune set configurations from the external provider once, at construction, and answers
 * every lookup by a linear scan over that array. The scans do not stop at the first match, so with
 * duplicate names or ids the last matching entry wins.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.Services
{
	public class RuneSetConfigurationService : BaseService
	{
		private readonly RuneSetVO[] runeSets;

		public RuneSetConfigurationService()
		{
			this.runeSets = ExternalDependenciesRegistry.Get<IRuneSetConfigurationProvider>().GetRuneSetConfigurations();
		}

		public IEnumerable<string> GetRuneSetNames()
		{
			var runeSetNames = new List<string>();

			for (int setIndex = 0; setIndex < runeSets.Length; setIndex++)
			{
				runeSetNames.Add(runeSets[setIndex].Name);
			}

			return runeSetNames;
		}

		public int GetRuneSetIdFromName(string name)
		{
			// Stays -1 when no set has this name.
			int runeId = -1;

			for (int setIndex = 0; setIndex < runeSets.Length; setIndex++)
			{
				if (name == runeSets[setIndex].Name)
				{
					runeId = runeSets[setIndex].Id;
				}
			}

			return runeId;
		}

		public RuneSetVO GetRuneSetFromId(int id)
		{
			// Stays null when no set has this id; callers that dereference the result need the id
			// to exist.
			RuneSetVO runeSet = null;

			for (int setIndex = 0; setIndex < runeSets.Length; setIndex++)
			{
				if (id == runeSets[setIndex].Id)
				{
					runeSet = runeSets[setIndex];
				}
			}

			return runeSet;
		}

		public List<RuneSetVO> GetRuneSetVOs()
		{
			// Shallow copy: callers can reorder or shrink the list without touching the cached
			// array, but the VO instances are shared.
			var runeSets = new List<RuneSetVO>(this.runeSets);
			return runeSets;
		}
	}
}
