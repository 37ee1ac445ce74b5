using System.Collections.Generic;
using Com.Elroria.Riftworlds.Protobuf.Data.Quests;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.MetaLoop.Quest;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;
using ElroRia.RiftWorlds.UI;
using EnhancedUI.EnhancedScroller;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace RiftWorlds.Tests
{
	[Collection("client")]
	public class ScreenTests
	{
		/// <summary>The quest row prefab: a QuestItemView with a progress label and a collect button.</summary>
		private static QuestItemView MakeQuestRowPrefab()
		{
			var row = new GameObject("QuestItem", typeof(RectTransform));
			row.SetActive(false);
			var progress = new GameObject("Progress", typeof(RectTransform));
			progress.transform.SetParent(row.transform, false);
			var collect = new GameObject("CollectButton", typeof(RectTransform));
			collect.transform.SetParent(row.transform, false);
			collect.AddComponent<Button>();
			QuestItemView view = row.AddComponent<QuestItemView>();
			view.ProgressLabel = progress.AddComponent<BaseLabel>();
			view.CollectButton = collect.AddComponent<BaseButton>();
			return view;
		}

		[Fact]
		public void QuestListShowsTheModelsQuestsAndCollectSendsTheRequest()
		{
			// The seed's completed daily quest, as the quest log reply would add it.
			ModelRegistry.Get<QuestModel>().AddOrUpdateQuest(new QuestProto { QuestId = 3, Type = QuestTypes.Daily, State = QuestStates.Completed, Progress = 3 });
			var requested = new List<int>();
			SignalRegistry<int>.Get<CollectQuestRewardRequestSignal>().AddListener(requested.Add);
			bool collected = false;
			SignalRegistry<RewardVO>.Get<CollectQuestRewardResponseSignal>().AddListener(reward => collected = true);

			var list = new GameObject("Quests", typeof(RectTransform), typeof(EnhancedScroller));
			new GameObject("CompletedInfoBar", typeof(RectTransform), typeof(QuestLogCompletedInfoBar)).transform.SetParent(list.transform, false);
			new GameObject("NoDataAvailableLabel", typeof(RectTransform), typeof(BaseLabel)).transform.SetParent(list.transform, false);
			QuestListController controller = list.AddComponent<QuestListController>();
			controller.CellView = MakeQuestRowPrefab();
			controller.questType = QuestTypes.Daily;
			EngineLoop.Frame(0.02f);

			controller.RegisterCore();
			SignalRegistry.Get<QuestLogUpdatedSignal>().Dispatch();
			EngineLoop.Frame(0.02f);

			QuestItemView[] rows = list.GetComponentsInChildren<QuestItemView>();
			Assert.Single(rows);
			Assert.Equal("3", rows[0].ProgressLabel.Text);
			Assert.True(rows[0].CollectButton.gameObject.activeSelf);

			rows[0].CollectButton.GetComponent<Button>().onClick.Invoke();
			Assert.Equal(new[] { 3 }, requested);
			ClientFixture.RunUntil(() => collected);
			controller.UnRegisterCore();
		}
	}
}
