using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.GeneralUtilities.MathHelper;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helper;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model.Interfaces;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Camera.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Camera.Services
{
    /// <summary>
    /// Exposes functionality of the game camera targeting system to the client.
    /// </summary>
    public class CameraTargetingService : BaseService
    {
        private readonly CameraTargetingModel cameraTargetingModel;

        public CameraTargetingService(CameraTargetingModel cameraTargetingModel)
        {
            this.cameraTargetingModel = cameraTargetingModel;
        }

        /// <summary>
        /// Adds all spawned actors to the list of potential targets.
        /// </summary>
        public void AddActors()
        {
            // The list is rebuilt from scratch so that no heroes remain from an earlier setup.
            ClearActors();

            InternalList<IBattleHeroEntity> allHeroes = ServiceRegistry.Get<HeroSpawnService>().GetSpawnedHeroes<IBattleHeroEntity>();
            
            for (int i = 0; i < allHeroes.Count; i++)
            {
                int inGameId = allHeroes[i].InGameId;
                cameraTargetingModel.Targets.Add(inGameId);
            }
        }

        /// <summary>
        /// Clears the target list.
        /// </summary>
        public void ClearActors()
        {
            cameraTargetingModel.Targets.Clear();
        }

        /// <summary>
        /// Removes the given actor from the target list.
        /// </summary>
        public void RemoveActor(int inGameId)
        {
            // List.Remove drops only the first match, so an id added twice stays in the list once.
            cameraTargetingModel.Targets.Remove(inGameId);
        }

        /// <summary>
        /// Adds the given actor to the target list.
        /// </summary>
        public void AddActor(int inGameId)
        {
            // Duplicates are not checked for, so the same id can appear in the list more than
            // once.
            cameraTargetingModel.Targets.Add(inGameId);
        }

        /// <summary>
        /// Returns an inGameId of an actor on the specified team.
        /// </summary>
        public int GetRandomActor(Teams team)
        {
            HeroSpawnService heroSpawnService = ServiceRegistry.Get<HeroSpawnService>();
            var teamHeroes = heroSpawnService.GetSpawnedHeroes<IBattleHeroEntity>(team);
            if (teamHeroes.Count > 0)
            {
                // This assumes RandomInt's upper bound is exclusive, so the index stays within the
                // team list.
                IBattleHeroEntity randomTeamHero = teamHeroes[RandomHelper.RandomInt(0, teamHeroes.Count)];
                return randomTeamHero.InGameId;
            }

            // -1 means the team has no spawned heroes, so callers must check for it before using
            // the id.
            return -1;
        }

        /// <summary>
        /// Returns the average position of all targets on the specified team.
        /// </summary>
        public RVector3 GetAveragePosOfTargets(Teams team)
        {
            RVector3 average = RVector3.Zero;
            int count = 0;

            // This walks every hero adapter, not the Targets list, so targets removed from the
            // list still count toward the average.
            InternalList<HeroAdapter> heroAdapters = ServiceRegistry.Get<HeroSpawnService>().AllHeroAdapters;
            

            for (int i = 0; i < heroAdapters.Count; i++)
            {
                if (heroAdapters[i].Team == team)
                {
                    average += heroAdapters[i].Position;
                    count++;
                }
            }

            // Dividing by 1 for an empty team returns RVector3.Zero and avoids dividing by zero.
            if (count == 0)
            {
                count = 1;
            }

            return average / count;
        }
    }
}
