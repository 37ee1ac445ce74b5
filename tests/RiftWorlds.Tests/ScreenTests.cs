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
			var model = new QuestModel();
			model.AddOrUpdateQuest(new QuestProto { QuestId = 7, Type = QuestTypes.Daily, State = QuestStates.Completed, Progress = 3 });
			ModelRegistry.Bind(model);
			SignalRegistry.Bind(new QuestLogUpdatedSignal());
			SignalRegistry<int>.Bind(new CollectQuestRewardRequestSignal());
			SignalRegistry<RewardVO>.Bind(new CollectQuestRewardResponseSignal());
			var requested = new List<int>();
			SignalRegistry<int>.Get<CollectQuestRewardRequestSignal>().AddListener(requested.Add);
			try
			{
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
				Assert.Equal(new[] { 7 }, requested);
				controller.UnRegisterCore();
			}
			finally
			{
				SignalRegistry<RewardVO>.UnBind<CollectQuestRewardResponseSignal>();
				SignalRegistry<int>.UnBind<CollectQuestRewardRequestSignal>();
				SignalRegistry.UnBind<QuestLogUpdatedSignal>();
				ModelRegistry.UnBind<QuestModel>();
			}
		}
	}
}
