/*
 * Translates between the current player's StageInfos value, read through PlayerService, and the
 * ContentStage enum. It also compares the required stage with the loaded stage stored in
 * ContentModel. RequiredContentLoaded combines the two getters into the check that decides whether
 * loading can go on.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Content;
using ElroRia.RiftWorlds.RiftWorldsClient.Content.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Content.Services
{
    public class ContentStageService : BaseService
    {
        public bool HasReachedLockPoint { get; set; }

        public ContentStage GetRequiredContentStage()
        {
            switch (GetRequiredContentStageInternal())
            {
                case StageInfos.Initial:
                    return ContentStage.INITIAL;
                case StageInfos.EarlyStage:
                    return ContentStage.EARLY;
                case StageInfos.MidStage:
                    return ContentStage.MIDDLE;
                case StageInfos.Everything:
                    return ContentStage.EVERYTHING;
            }

            // Any StageInfos value without a case maps to EVERYTHING, so an unrecognized stage
            // demands all content.
            return ContentStage.EVERYTHING;
        }

        internal StageInfos GetRequiredContentStageInternal()
        {
            PlayerVO player = ServiceRegistry.Get<PlayerService>().GetCurrentPlayer();
            // Read from the current player on every call, so a changed StageInfo shows up the next
            // time it is asked for.
            return player.StageInfo;
        }

        internal void SetRequiredContentStage(ContentStage requiredStage)
        {
            PlayerVO player = ServiceRegistry.Get<PlayerService>().GetCurrentPlayer();

            // A ContentStage without a case leaves the player's StageInfo unchanged.
            switch (requiredStage)
            {
                case ContentStage.INITIAL:
                    player.StageInfo = StageInfos.Initial;
                    break;
                case ContentStage.EARLY:
                    player.StageInfo = StageInfos.EarlyStage;
                    break;
                case ContentStage.MIDDLE:
                    player.StageInfo = StageInfos.MidStage;
                    break;
                case ContentStage.EVERYTHING:
                    player.StageInfo = StageInfos.Everything;
                    break;
            }
        }

        public ContentStage GetLoadedContentStage()
        {
            ContentModel contentModel = ModelRegistry.Get<ContentModel>();
            return contentModel.LoadedContentStage;
        }
        
        public bool RequiredContentLoaded()
        {
            // Compares underlying integer values, so a loaded stage at or above the required one
            // passes, and equal stages return true.
            int requiredContentStageAsInt = (int)GetRequiredContentStage();
            int loadedContentStageAsInt = (int)GetLoadedContentStage();

            return loadedContentStageAsInt >= requiredContentStageAsInt;
        }
    }
}
