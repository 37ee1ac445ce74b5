/*
 * Starts the client's data loading after login and picks the flow from the application state the
 * client was in before. From the previous state in ApplicationStateModel it takes one of three
 * paths. The meta and default paths each build a SequenceOnce of request and response signal
 * pairs, store it in InitializationStateModel, put up a visible interaction lock tied to the
 * sequence's done signal, and run it. The fight path dispatches the completion signal at once.
 * Only the default path also prepares content and, when done, switches the state to Meta and opens
 * the GiantsKeep scene.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Sequence;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Enum;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Signals.Internal;
using ElroRia.RiftWorlds.RiftWorldsClient.Content.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Dungeon.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Dungeon.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.News.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Payments.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.RewardInbox.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.InteractionLock;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Commands
{
	class RunInitializationSequenceCommand : Command
	{
		override public void Execute()
		{
			var appModel = ModelRegistry.Get<ApplicationStateModel>();
			// The path is chosen by PrevApplicationState, not the current state. For example, a
			// client whose previous state was Fight gets only the completion signal.
			this.RunSequenceForApplicationState( appModel.PrevApplicationState );
		}

		private void RunSequenceForApplicationState (ApplicationStates appState)
		{
			Log.Info( LogCategory.InitializationSystem, ">>> Running init sequence for prev app state: " + appState );

			switch( appState )
			{
				case ApplicationStates.Meta:
				{
					this.RunMetaSequence();
					break;
				}
				case ApplicationStates.Fight:
				{
					this.RunFightSequence();
					break;
				}
				// Initialization shares the default branch with any value not listed above, so a
				// new enum member falls into the full first-load sequence unless it gets its own
				// case.
				case ApplicationStates.Initialization:
				default:
				{
					this.RunDefaultSequence();
					break;
				}
			}
		}

		private void RunMetaSequence()
		{
			// The meta path asks for the same data as the default path but has no
			// PrepareAllContentSignal step, so no content preparation is requested here.
			var seq = new SequenceOnce(
				SignalRegistry.Get<PlayerDataRequestSignal>(),
				SignalRegistry.Get<PlayerDataReceivedSignal>()
			);
			// Each Add appends a request signal and the signal that answers it, in the order
			// listed, after the player data pair given to the constructor.
			seq.Add( SignalRegistry.Get<GetCurrentPlayerHeroCollectionSignal>(),			SignalRegistry.Get<HeroDataReceivedSignal>() );
			seq.Add( SignalRegistry.Get<RuneDataRequestSignal>(),							SignalRegistry.Get<RuneDataReceivedSignal>() );
			seq.Add( SignalRegistry.Get<TeamDataRequestSignal>(),							SignalRegistry.Get<TeamDataReceivedSignal>() );
			seq.Add( SignalRegistry.Get<PvEProgressDataRequestSignal>(),					SignalRegistry.Get<PvEProgressDataReceivedSignal>() );
			seq.Add( SignalRegistry.Get<PvPProgressDataRequestSignal>(),					SignalRegistry.Get<PvPProgressDataReceivedSignal>() );
			seq.Add( SignalRegistry.Get<DungeonProgressDataRequestSignal>(),				SignalRegistry.Get<DungeonStateUpdatedSignal>() );
			seq.Add( SignalRegistry.Get<GetQuestsRequestSignal>(),							SignalRegistry.Get<GetQuestsResponseSignal>() );
			seq.Add( SignalRegistry.Get<GetRewardInboxBriefDataRequestSignal>(),			SignalRegistry.Get<BriefRewardInboxDataReceivedSignal>() );
			seq.Add( SignalRegistry.Get<GetChestInventoryDataSignal>(),						SignalRegistry.Get<OnChestModelUpdatedSignal>() );
			seq.Add( SignalRegistry.Get<InitializePaymentsSignal>(),						SignalRegistry.Get<PaymentsInitializedSignal>() );

			// This is the completion signal bound in InitializationConfigEntry; the fight path
			// dispatches the same signal directly.
			seq.DoneSignal = SignalRegistry.Get<OnInitializationSequenceCompleteSignal>();

			var initModel = ModelRegistry.Get<InitializationStateModel>();
			// The sequence is stored before Run so that IsInitializationRunning can report it and
			// InitializationStateModel.Reset can interrupt it while it is underway.
			initModel.InitializationSequence = seq;

			var interactionLockService = ServiceRegistry.Get<InteractionLockService>();
			// The lock is registered with seq.DoneSignal, which ties it to the same signal that
			// marks the end of the sequence.
			interactionLockService.Add( LockTypes.Visible, LockOwners.InitializationSystem, seq.DoneSignal );

			seq.Run();
		}

		private void RunFightSequence()
		{
			Log.Info( LogCategory.Fight, "Running init sequence in Fight app state" );

			// No sequence is built here, so InitializationStateModel keeps whatever sequence it
			// already held and no interaction lock is added.
			SignalRegistry.Get<OnInitializationSequenceCompleteSignal>().Dispatch();
		}

		private void RunDefaultSequence()
		{
			var dialogModel = ModelRegistry.Get<DialogModel>();
			// The news dialog's opened signal is mapped to ShowNewsSignal before the sequence
			// starts.
			dialogModel.MapOpenedSignalOnce( DialogNames.WndNews, 
				SignalRegistry.Get<ShowNewsSignal>() );


			var seq = new SequenceOnce(
				SignalRegistry.Get<PlayerDataRequestSignal>(),
				SignalRegistry.Get<PlayerDataReceivedSignal>()
			);
			// Unlike the meta path, content preparation runs second, right after player data
			// arrives and before hero data is requested.
			seq.Add( SignalRegistry.Get<PrepareAllContentSignal>(),							SignalRegistry.Get<AllRequiredContentIsReadySignal>() );
			seq.Add( SignalRegistry.Get<GetCurrentPlayerHeroCollectionSignal>(),			SignalRegistry.Get<HeroDataReceivedSignal>() );
			seq.Add( SignalRegistry.Get<RuneDataRequestSignal>(),							SignalRegistry.Get<RuneDataReceivedSignal>() );
			seq.Add( SignalRegistry.Get<TeamDataRequestSignal>(),							SignalRegistry.Get<TeamDataReceivedSignal>() );
			seq.Add( SignalRegistry.Get<PvEProgressDataRequestSignal>(),					SignalRegistry.Get<PvEProgressDataReceivedSignal>() );
			seq.Add( SignalRegistry.Get<PvPProgressDataRequestSignal>(),					SignalRegistry.Get<PvPProgressDataReceivedSignal>() );
			seq.Add( SignalRegistry.Get<DungeonProgressDataRequestSignal>(),				SignalRegistry.Get<DungeonStateUpdatedSignal>() );
			seq.Add( SignalRegistry.Get<GetQuestsRequestSignal>(),							SignalRegistry.Get<GetQuestsResponseSignal>() );
			seq.Add( SignalRegistry.Get<GetRewardInboxBriefDataRequestSignal>(),			SignalRegistry.Get<BriefRewardInboxDataReceivedSignal>() );
			seq.Add( SignalRegistry.Get<GetChestInventoryDataSignal>(),						SignalRegistry.Get<OnChestModelUpdatedSignal>() );
			seq.Add( SignalRegistry.Get<InitializePaymentsSignal>(),						SignalRegistry.Get<PaymentsInitializedSignal>() );

			seq.DoneSignal = SignalRegistry.Get<OnInitializationSequenceCompleteSignal>();
			// After the first load the client moves on to the home screen, in the meta state.
			seq.OnSequenceDone = () =>
			{
				// The state switches to Meta first, and then the GiantsKeep scene is opened.
				SignalRegistry<ApplicationStates>.Get<UpdateApplicationStateSignal>().Dispatch( ApplicationStates.Meta );
				SignalRegistry<SceneNames, UICommunication.WindowManager.TransitionContext>.Get<OpenSceneSignal>().Dispatch( SceneNames.GiantsKeep, new UICommunication.WindowManager.TransitionContext( false ) );
			};

			var initModel = ModelRegistry.Get<InitializationStateModel>();
			initModel.InitializationSequence = seq;

			var interactionLockService = ServiceRegistry.Get<InteractionLockService>();
			interactionLockService.Add( LockTypes.Visible, LockOwners.InitializationSystem, seq.DoneSignal );

			seq.Run();
		}
	}
}
