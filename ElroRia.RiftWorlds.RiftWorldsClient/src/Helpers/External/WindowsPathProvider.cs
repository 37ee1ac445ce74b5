/*
 * Provides Windows file locations. Persistent data goes in the local application data folder,
 * which is created if missing, and content goes in its AssetBundles subfolder. Each path is
 * computed on first access and then cached in its field.
 */
using System;
using System.IO;
using ElroRia.RiftWorlds.Communication.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Helpers.External
{
  public class WindowsPathProvider : ExternalService, IPathProvider
  {
    private string persistentDataPath;
    private string contentPath;

    public string PersistentDataPath
    {
      get
      {
        if (persistentDataPath == null)
        {
          persistentDataPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create);

        }

        return persistentDataPath;
      }
    }

    public string ContentPath
    {
      get
      {
        if (contentPath == null)
        {
          // This reads PersistentDataPath, so asking for ContentPath first also fills the data
          // path cache.
          contentPath = Path.Combine(PersistentDataPath, "AssetBundles");
        }

        return contentPath;
      }
    }
  }
}
