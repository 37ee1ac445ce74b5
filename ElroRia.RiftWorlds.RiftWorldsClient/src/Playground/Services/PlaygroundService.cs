/*
 * Stores, loads and edits the playground configuration held in PlaygroundModel. Saved
 * configurations are JSON files in a "Playground" folder under the persistent file location, and
 * the file name is the configuration name plus ".json". The setters write into the model's current
 * configuration, and the location and layout setters also dispatch a battlefield signal so the
 * scene follows. AddHeroes and RemoveHero keep the configuration's hero list in step with spawn
 * zones, keyed by hero in-game id.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.FileIO.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.FileIO.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Playground.VOs;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Playground.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs;
using Pathfinding.Serialization.JsonFx;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helper;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.VOs;
using System.IO;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Playground.Services
{
	public class PlaygroundService : BaseService
	{
		private const string FileExtension = ".json";
		private const string StorageDirectory = "Playground";

		public string[] GetSavedConfigurations ()
		{
			string[] configurations = ServiceRegistry.Get<FileService> ().FilesInFolder (FileLocations.PersistentFiles, StorageDirectory, "*" + FileExtension, false);
			for(int i = 0; i < configurations.Length; i++)
			{
				// Everything from the last dot onward is cut, so "arena.v2.json" becomes
				// "arena.v2", and a name without a dot is kept as it is.
				int endPos = configurations[i].LastIndexOf (".");
				if(endPos >= 0)
				{
					configurations[i] = configurations[i].Substring (0, endPos);
				}
			}
			return configurations;
		}

		public void SaveCurrent ()
		{
			// The folder must exist before a writer can be opened in it.
			ServiceRegistry.Get<FileService> ().EnsureExists (FileLocations.PersistentFiles, StorageDirectory);

			PlaygroundConfigurationVO config = ModelRegistry.Get<PlaygroundModel> ().CurrentConfiguration;

			string jsonString = JsonWriter.Serialize (config);
			// The file name comes from config.Name, so the name has to be set (see
			// SetConfigurationName) before saving.
			using (StreamWriter sw = ServiceRegistry.Get<FileService> ().GetFileWriter (FileLocations.PersistentFiles, StorageDirectory, config.Name + FileExtension))
			{
				sw.Write (jsonString);
			}


		}

		public void LoadToCurrent (string configName)
		{
			string jsonString = string.Empty;
			using (StreamReader sr = ServiceRegistry.Get<FileService> ().GetFileReader (FileLocations.PersistentFiles, StorageDirectory, configName + FileExtension))
			{
				jsonString = sr.ReadToEnd ();
			}
				
			PlaygroundConfigurationVO config = JsonReader.Deserialize<PlaygroundConfigurationVO> (jsonString);

			// This replaces the whole configuration object rather than copying fields, so code
			// that kept a reference to the old VO will not see the loaded values.
			ModelRegistry.Get<PlaygroundModel> ().CurrentConfiguration = config;
		}

		public void DeleteConfiguration (string configName)
		{
			ServiceRegistry.Get<FileService> ().DeleteFile (FileLocations.PersistentFiles, StorageDirectory, configName + FileExtension);
		}
			
		public void SetCurrentLocation (IBattleLocationEntity location)
		{
			// Only the id is persisted, while the full entity goes to listeners through the
			// signal.
			ModelRegistry.Get<PlaygroundModel> ().CurrentConfiguration.Location = location.Id;
			SignalRegistry<IBattleLocationEntity>.Get<SetBattleLocationSignal> ().Dispatch (location);
		}

		public void SetLevelLayout (int layoutId)
		{
			ModelRegistry.Get<PlaygroundModel> ().CurrentConfiguration.LevelLayout = layoutId;
			SignalRegistry<int>.Get <SetBattleLayoutSignal>().Dispatch (layoutId);
		}

		public void SetConfigurationName (string name)
		{
			ModelRegistry.Get<PlaygroundModel> ().CurrentConfiguration.Name = name;
		}

		public void AddHeroes (InternalList<SpawnZoneVO> zones)
		{
			HeroSpawnService heroSpawnService = ServiceRegistry.Get<HeroSpawnService> ();
			PlaygroundModel playgroundModel = ModelRegistry.Get<PlaygroundModel> ();

			List<PlaygroundHeroVO> heros = playgroundModel.CurrentConfiguration.Heroes;

			for(int i = 0; i < zones.Count; i++)
			{
				SpawnZoneVO zone = zones [i];

				// The hero is looked up by the zone's in-game id, so each zone must hold a hero
				// that HeroSpawnService knows.
				HeroAdapter hero = heroSpawnService.GetHero<HeroAdapter> (zone.InGameId);
				bool isContained = false;

				PlaygroundHeroVO play = new PlaygroundHeroVO ();
				// The search does not stop at a match, so if the id appears more than once the
				// last entry is the one updated. The fresh VO from the line above is only used
				// when there is no match.
				for (int j = 0; j < heros.Count; j++) 
				{
					PlaygroundHeroVO heroVO = heros [j];
					if (heroVO.HeroInGameId == zone.InGameId)
					{
						play = heros [j];
						isContained = true;
					}
				}

				// The stored position is the zone's first cell, so a zone needs at least one cell.
				play.GridX = zone.Cells [0].X;
				play.GridY = zone.Cells [0].Y;

				play.Stars = hero.StarValue;
				play.Level = hero.Level;
				play.HeroId = hero.ConfigurationId;
				play.HeroInGameId = hero.InGameId;
				play.Team = hero.Team;

				// An existing entry is updated in place, and only new in-game ids are appended, so
				// calling this again with the same zones adds no duplicates.
				if (!isContained)
				{
					heros.Add (play);
				}
			}
		}

		public void RemoveHero(HeroIdVO vo)
		{
			
			PlaygroundModel playgroundModel = ModelRegistry.Get<PlaygroundModel> ();

			List<PlaygroundHeroVO> heros = playgroundModel.CurrentConfiguration.Heroes;

			for (int i = 0; i < heros.Count; i++) 
			{
				if (heros [i].HeroInGameId == vo.InGameId) 
				{
					// Only the first entry with a matching id is removed, and the loop stops right
					// away, so the indices never shift under it.
					heros.RemoveAt (i);
					break;
				}
			}
		}
	}
}
