/*
 * Tracks content download progress: loaded content identifiers keyed by name, the last downloaded
 * and loaded stages, and the pre-download stage and flag. Both stages start at INITIAL with no
 * pre-download running.
 */
using ElroRia.RiftWorlds.Communication.Model;
using ElroRia.RiftWorlds.GeneralUtilities.Content;
using System.Collections.Generic;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Content.Model
{
    public class ContentModel : BaseModel
    {
        private Dictionary<string, ContentIdentifier> loadedContentMap;
        public ContentStage LastDownloadedStage { get; internal set; }
        public bool IsPreDownloading { get; internal set; }
        public ContentStage PreDownloadStage { get; internal set; }
        public ContentStage LoadedContentStage { get; internal set; }

        public ContentModel()
        {
            loadedContentMap = new Dictionary<string, ContentIdentifier>();
            LastDownloadedStage = ContentStage.INITIAL;
            LoadedContentStage = ContentStage.INITIAL;
            IsPreDownloading = false;
        }

        public bool ContentLoaded(ContentIdentifier contentIdentifier)
        {
            // Lookup is by Name only, so two identifiers with the same name count as the same
            // content.
            return loadedContentMap.ContainsKey(contentIdentifier.Name);
        }

        internal void AddLoadedContent(ContentIdentifier contentIdentifier)
        {
            // A repeated name is ignored and the first identifier stored under it is kept, so Add
            // is never reached with a duplicate key.
            if (!ContentLoaded(contentIdentifier))
            {
                loadedContentMap.Add(contentIdentifier.Name, contentIdentifier);
            }
        }
    }
}
