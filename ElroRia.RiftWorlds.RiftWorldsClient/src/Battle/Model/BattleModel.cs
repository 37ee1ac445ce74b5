/*
 * Holds the client's state for one battle: where it came from, its phase, the battle entity, team
 * and battle ids, the reward, and the automatic ultimate skills preference. Assigning BattleNature
 * swaps in a matching PvP or PvE set of enemy spawn service, win condition resolver, result
 * reporter and quit signal. Until BattleNature is first assigned, those four properties stay null,
 * because only its setter writes them. The constructor puts a placeholder world in place and loads
 * the automatic ultimate skills flag from local key-value storage, and SaveToLocalStorage writes
 * that flag back.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Model;
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Persistence.Local.api;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Signals.Flow;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Signals.Flow;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model
{
    public class BattleModel : BaseModel
    {
        public BattleSources Source { get; internal set; }

        public BattlePhases Phase { get; internal set; }

        public BaseHeroSpawnService EnemyHeroSpawnService { get; private set; }

        internal IBattleWinConditionResolver WinConditionResolver { get; private set; }

        internal IBattleResultReporter BattleResultReporter { get; private set; }

        internal Signal QuitBattleSignal { get; private set; }

        public IWorldEntity BattleWorld { get; internal set; }

        private BattleNatures battleNature;
        public BattleNatures BattleNature
        {
            get { return battleNature; }
            internal set
            {
                // The backing field is stored before the switch, so the getter returns the new
                // value even while the collaborators are being replaced.
                battleNature = value;
                switch (battleNature)
                {
                    case BattleNatures.PvP:
                        {
                            EnemyHeroSpawnService = ServiceRegistry.Get<PvPEnemyHeroSpawnService>();
                            WinConditionResolver = new PvPBattleWinConditionResolver();
                            BattleResultReporter = new PvPBattleResultReporter();
                            QuitBattleSignal = SignalRegistry.Get<QuitPvPBattleSignal>();
                            break;
                        }
                    // PvE shares its branch with default, so any value other than PvP (including
                    // an undefined enum value) gets the PvE collaborators.
                    case BattleNatures.PvE:
                    default:
                        {
                            EnemyHeroSpawnService = ServiceRegistry.Get<PvEEnemyHeroSpawnService>();
                            WinConditionResolver = new PvEBattleWinConditionResolver();
                            BattleResultReporter = new PvEBattleResultReporter();
                            QuitBattleSignal = SignalRegistry.Get<QuitPvEBattleSignal>();
                            break;
                        }
                }
            }
        }

        public IBattleEntity Battle { get; internal set; }

        public int PlayerTeamId { get; internal set; }

        /// <summary>
        /// Id of the PvE battle selected to be played next (set through SetPvEBattleIdSignal).
        /// </summary>
        public int PvEBattleId { get; internal set; }

        public long OngoingBattleId { get; internal set; }

        public RewardVO Reward { get; internal set; }

        public bool AutomaticUltimateSkills { get; internal set; }

        public bool IsInBattle
        {
            // Any phase counts as in battle except None and BattleEnd.
            get { return (Phase != BattlePhases.None && Phase != BattlePhases.BattleEnd); }
        }

        public BattleModel()
        {
            // The placeholder keeps BattleWorld non-null until a real world is assigned.
            BattleWorld = new InvalidWorldEntity();
            UpdateFromLocalStorage();
        }

        /// <summary>
        /// Save and load share this key, so renaming it drops any preference saved under the old
        /// key.
        /// </summary>
        private const string AutoPlayActivePreferenceKey = "AutoPlayActive";

        public void SaveToLocalStorage()
        {
            ExternalDependenciesRegistry.Get<ILocalKeyValueStorageProvider>().SetBool(AutoPlayActivePreferenceKey, AutomaticUltimateSkills);
            // Save is called after SetBool, so the value just set is included in what gets saved.
            ExternalDependenciesRegistry.Get<ILocalKeyValueStorageProvider>().Save();
        }

        private void UpdateFromLocalStorage()
        {
            // If nothing has been stored yet, the flag falls back to false.
            AutomaticUltimateSkills = ExternalDependenciesRegistry.Get<ILocalKeyValueStorageProvider>().GetBool(AutoPlayActivePreferenceKey, false);
        }
    }
}
