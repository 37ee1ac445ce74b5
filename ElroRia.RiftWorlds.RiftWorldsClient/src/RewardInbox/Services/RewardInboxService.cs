/*
 * Reports how many rewards can be collected and keeps inbox expiry up to date.
 * UpdateInboxExpirationTimes scans the model's live entry list and dispatches an expiry signal for
 * each expirable entry past its timestamp. It then reschedules itself through TimedActionHelper
 * with a delay of 1 when any entry expires within 3600 seconds, and 60 otherwise. The loop stops
 * once the list is empty.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.RewardInbox.Services
{
    using System.Collections.Generic;
    using Communication;
    using Communication.Manage;
    using ChestSystem.Services;
    using Model;
    using Time.Helpers;
    using Time.Services;
    using Signals;
    using VOs;

    public class RewardInboxService : BaseService
    {
        internal RewardInboxService()
        {
        }

        public int GetTotalCollectableRewardCount()
        {
            // Adds the inbox entry count to ChestService's count of openable chests.
            return ModelRegistry.Get<RewardInboxModel>().TotalInboxEntryCount + ServiceRegistry.Get<ChestService>().GetTotalOpenableChestAmount();
        }

        internal void UpdateInboxExpirationTimes()
        {
            TimeService timeService = ServiceRegistry.Get<TimeService>();
            RewardInboxModel rewardInboxModel = ModelRegistry.Get<RewardInboxModel>();
            IList<RewardInboxEntryVO> rewardInboxEntryVos = rewardInboxModel.GetAllInboxEntries();

            // An empty inbox returns here, so no reschedule happens and
            // UpdateRewardInboxExpirationTimesSignal is not dispatched.
            if (rewardInboxEntryVos.Count == 0)
            {
                return;
            }

            bool oneHourMinusSeconds = false;
            bool inboxChanged = false;

            // Walks backwards, which keeps unvisited indices valid if handling an expiry removes
            // entries from this live list.
            for (int i = rewardInboxEntryVos.Count - 1; i >= 0; i--)
            {
                RewardInboxEntryVO currentEntry = rewardInboxEntryVos[i];
                if (currentEntry.IsExpirable)
                {
                    // For example, 1800 seconds left sets the near-expiry flag, giving a delay of
                    // 1. A value of 0 or less counts as expired.
                    float secondsUntilExpiration = timeService.GetDeltaInSeconds(currentEntry.ExpirationTimestamp);

                    if (secondsUntilExpiration <= 0)
                    {
                        inboxChanged = true;
                        SignalRegistry<RewardInboxEntryVO>.Get<InboxRewardExpiredSignal>().Dispatch(currentEntry);
                    }
                    else if(secondsUntilExpiration <= 3600)
                    {
                        oneHourMinusSeconds = true;
                    }
                }
            }

            if (inboxChanged)
            {
                SignalRegistry.Get<RewardInboxUpdatedSignal>().Dispatch();
            }
            
            // Count is read again because expiry handling may have shrunk the list since the start
            // of the pass.
            if (rewardInboxEntryVos.Count > 0)
            {
                int delay = oneHourMinusSeconds ? 1 : 60;
                TimedActionHelper.GameActionIn(UpdateInboxExpirationTimes, delay);
            }

            // Dispatched on every pass that got past the empty check, whether or not anything
            // expired.
            SignalRegistry.Get<UpdateRewardInboxExpirationTimesSignal>().Dispatch();
        }
    }
}
