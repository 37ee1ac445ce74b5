/*
 * Decides whether rating may be shown. Every daily quest must be collected, the current player
 * must allow rating, and the daily quest refresh timestamp must be later than the rating model's
 * next timestamp.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Rating.Model;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Rating.Service
{
    public class RatingConditionsService : BaseService
    {
        public bool CanShowRating()
        {
            QuestModel questModel = ModelRegistry.Get<QuestModel>();
            RatingModel ratingModel = ModelRegistry.Get<RatingModel>();

            var quests = questModel.GetQuestsOfType(Com.Elroria.Riftworlds.Protobuf.Data.Quests.QuestTypes.Daily);
            PlayerVO playerVO = ServiceRegistry.Get<Player.Service.PlayerService>().GetCurrentPlayer();
            // Any daily quest not yet Collected ends the check with false; with no daily quests
            // the loop passes.
            foreach (var quest in quests)
            {
                if (quest.Value.State != Com.Elroria.Riftworlds.Protobuf.Data.Quests.QuestStates.Collected)
                {
                    return false;
                }
            }

            if (playerVO.RatingIsAllowed)
            {
                // The comparison is strict, so equal timestamps return false.
                return questModel.DailyQuestRefreshTimestamp > ratingModel.NextTimeStamp;
            }

            return false;
        }
    }
}
