/*
 * Runs the quest log window: four tabs, each holding one quest list, plus a bottom bar that shows
 * details of the chosen quest. SetupDialog finds the controllers by scene path, and RegisterView,
 * InitializeViewFromCore and the handlers all use those fields afterwards. Only the open tab's
 * list is registered for quest and reward signals and asked for data, and switching tabs moves
 * that registration. The dialog listens to QuestLogUpdatedSignal to put completed-quest counts on
 * the tab badges, and to each list's select event to slide the bottom bar in with a quest or out
 * on deselect.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;
using ElroRia.RiftWorlds.MetaLoop.WM;
using ElroRia.RiftWorlds.MetaLoop.Quest;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.VOs;
using ElroRia.RiftWorlds.UI;
using ElroRia.RiftWorlds.RiftWorldsClient.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Model;
using EnhancedUI;
using ElroRia.RiftWorlds.MetaLoop.Common.DialogComponents;
using Com.Elroria.Riftworlds.Protobuf.Data.Quests;

namespace ElroRia.RiftWorlds.Assets
{
	public class QuestLogDialog : BaseDialog
	{
		/// <summary>
		/// Number of tabs. The controller array, the TabPanel1..TabPanel4 lookups, the tab indices
		/// in RegisterView and the four badge indices 0..3 all rely on this being 4.
		/// </summary>
		private const int numberOfQuestTypes = 4;

		private BaseTabControl tabControl;
		private QuestLogBottomBar bottomBar;
		private QuestListController[] questListController = new QuestListController[numberOfQuestTypes];

		#region BaseDialog implementation

		protected override void ConfigureSharedComponents()
		{
			base.ConfigureSharedComponents();

			// Add shared TitleBar
			AddSharedComponent(DialogComponentTypes.TitleBar, true);
			GetSharedComponent<TitleBar>(DialogComponentTypes.TitleBar).Configure("quests_title_questlog", TitleIcons.Quest);

			AddSharedComponent(DialogComponentTypes.CurrencyBar, true);
			GetSharedComponent<CurrencyBarController>(DialogComponentTypes.CurrencyBar).Configure(CurrencyBars.SCShort, true);

			AddSharedComponent(DialogComponentTypes.BackButton, true);
		}

		protected override void SetupDialog()
		{
			base.SetupDialog();

			// Setup tab list controllers
			for (int i = 0; i < numberOfQuestTypes; i++)
			{
                // Panel names start at 1, so i = 0 looks up "UICanvas/TabControl/TabPanel1/Quests"
                // and i = 3 looks up ".../TabPanel4/Quests".
                questListController[i] = GetUIComponent<QuestListController>("UICanvas/TabControl/TabPanel" + (i + 1).ToString() + "/Quests");
			}

			tabControl = GetUIComponent<BaseTabControl>("UICanvas/TabControl");

            bottomBar = GetUIComponent<QuestLogBottomBar>("UICanvas/BottomBar");
        }

        protected override void RegisterCore()
		{
            SignalRegistry.Get<QuestLogUpdatedSignal>().AddListener(OnQuestLogDataReceived);
        }

		protected override void RegisterView()
		{
			for (int i = 0; i < questListController.Length; i++)
			{
				questListController[i].AddSelectedItemListener(OnSelectItem);
			}

			tabControl.AddTabSelectedListener(OnSelectTab);

            int selected = 0;
            // With no context the first tab (0, Daily) opens.
            QuestLogContext context = (QuestLogContext)Context;
            if (context != null)
            {
                // Tab order is Daily, Weekly, Monthly, Epic, which matches the badge indices in
                // OnQuestLogDataReceived. Any other quest type falls back to tab 0.
                switch (context.OpenWithTab)
                {
                    case QuestTypes.Daily:
                        selected = 0;
                        break;
                    case QuestTypes.Weekly:
                        selected = 1;
                        break;
                    case QuestTypes.Monthly:
                        selected = 2;
                        break;
                    case QuestTypes.Epic:
                        selected = 3;
                        break;
                    default:
                        selected = 0;
                        break;
                }
            }

            tabControl.SelectTab(selected, false);

            // The bar stays hidden and out of view until a quest is selected.
            bottomBar.SetVisible(false);
            bottomBar.SlideOut();
        }

		protected override void UnRegisterCore()
		{
            SignalRegistry.Get<QuestLogUpdatedSignal>().RemoveListener(OnQuestLogDataReceived);

            // This is called on every tab, but UnRegisterCore checks the controller's own flag, so
            // tabs that were never registered are left alone.
            for (int i = 0; i < questListController.Length; i++)
            {
                questListController[i].UnRegisterCore();
            }
        }

		protected override void UnRegisterView()
		{
			for (int i = 0; i < questListController.Length; i++)
			{
				questListController[i].RemoveSelectedItemListener(OnSelectItem);
			}

			tabControl.RemoveTabSelectedListener(OnSelectTab);
		}

		protected override void InitializeViewFromCore()
		{
            // SelectedId indexes the controller array, so it must be 0..3. Other tabs stay
            // unsubscribed until they are selected.
            questListController[tabControl.SelectedId].RegisterCore();
            questListController[tabControl.SelectedId].RequestData();

            SetUserInteractionEnabled(true);
        }
        #endregion BaseDialog implementation

        /// <summary>
        /// Makes the chosen tab's list the only one that reacts to quest log updates and reward
        /// responses. RequestData sends a request only the first time, or again after a reward has
        /// been collected. The bar and the list selection are then cleared, so no stale details
        /// stay on screen.
        /// </summary>
        private void OnSelectTab(int selected)
		{
			for (int i = 0; i < questListController.Length; i++)
			{
                if (i == selected)
                {
                    questListController[i].RegisterCore();
                    questListController[i].RequestData();
                }
                else
                {
                    questListController[i].UnRegisterCore();
                }
            }

            bottomBar.SlideOut();
            questListController[tabControl.SelectedId].UnSelect();
        }

        private void OnSelectItem(KeyValuePair<int, QuestVO> quest)
        {
            // The list signals a deselect with key -1 and a null quest.
            if (quest.Value == null)
            {
                bottomBar.SlideOut();
            }
            else
            {
                bottomBar.SlideIn();
                bottomBar.UpdateView(quest);
            }
        }

        /// <summary>
        /// Runs on every quest log update, whichever list asked for it, and reads the totals for
        /// all four types from QuestModel.
        /// </summary>
        private void OnQuestLogDataReceived()
        {
            QuestModel questModel = ModelRegistry.Get<QuestModel>();
            
            tabControl.SetNotificationTagNumber(0, questModel.NumberOfCompletedDailyQuests);
            tabControl.SetNotificationTagNumber(1, questModel.NumberOfCompletedWeeklyQuests);
            tabControl.SetNotificationTagNumber(2, questModel.NumberOfCompletedMonthlyQuests);
            tabControl.SetNotificationTagNumber(3, questModel.NumberOfCompletedEpicQuests);
        }
    }
} // ElroRia.RiftWorlds.Assets
