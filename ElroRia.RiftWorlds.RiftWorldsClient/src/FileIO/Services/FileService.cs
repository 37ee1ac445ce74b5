/*
 * Builds file-system paths from a storage location plus a subfolder and file name, then checks,
 * creates, lists, opens and deletes files there. Every public method goes through
 * GetBaseDirectory, which asks the registered IFileProvider for the base folder, and JoinPath,
 * which joins the parts with the platform separator. Readers and writers are returned open, so
 * callers own them and must dispose them.
 */
using System.IO;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.FileIO.External;
using ElroRia.RiftWorlds.RiftWorldsClient.FileIO.Helpers;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;

namespace ElroRia.RiftWorlds.RiftWorldsClient.FileIO.Services
{
    public class FileService : BaseService
    {
        #region Utility
        /// <summary>
        /// returns the base directory where we can load&amp;store files during the lifetime of the app.
        /// </summary>
        /// <param name="folder">specify the storage location</param>
        /// <returns>An absolute path to the directory</returns>
        public string GetBaseDirectory(FileLocations folder)
        {
            // Only PersistentFiles is mapped; any other location leaves the result empty, yet
            // IFileProvider is still resolved first.
            string result = string.Empty;
            IFileProvider fileProvider = ExternalDependenciesRegistry.Get<IFileProvider>();

            switch (folder)
            {
                case FileLocations.PersistentFiles:
                    result = fileProvider.GetPersistentDirectory();
                    break;
            }

            return result;
        }

        private string JoinPath(string first, string second)
        {
            // Plain concatenation with no normalisation: an empty first part gives a path starting
            // with the separator, so "" and "saves" become "\saves" on Windows.
            return first + Path.DirectorySeparatorChar + second;
        }

        private string GetAbsolutePath(FileLocations baseFolder, string subFolder)
        {
            return JoinPath(GetBaseDirectory(baseFolder), subFolder);
        }
        #endregion

        #region Query
        public bool FolderExists(FileLocations baseFolder, string subFolder)
        {
            return Directory.Exists(GetAbsolutePath(baseFolder, subFolder));
        }

        public void EnsureExists(FileLocations baseFolder, string subFolder)
        {
            if (!FolderExists(baseFolder, subFolder))
            {
                // CreateDirectory also creates any missing parent folders of the subfolder path.
                Directory.CreateDirectory(GetAbsolutePath(baseFolder, subFolder));
            }
        }

        public string[] FilesInFolder(FileLocations baseFolder, string subFolder, string filter, bool includeSubdirectories = false)
        {
            if (FolderExists(baseFolder, subFolder))
            {
                var absPath = JoinPath(GetBaseDirectory(baseFolder), subFolder);
                DirectoryInfo dirInfo = new DirectoryInfo(absPath);
                // Only file names are returned, not paths. With includeSubdirectories, files from
                // nested folders come back as bare names, so the same name can appear more than
                // once.
                FileInfo[] fileInfos = dirInfo.GetFiles(filter, includeSubdirectories ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);

                // dumb copying stuff to produce a new array
                string[] results = new string[fileInfos.Length];
                for (int i = 0; i < fileInfos.Length; ++i)
                {
                    results[i] = fileInfos[i].Name;
                }
                return results;
            }
            else
            {
                // A missing folder yields an empty array instead of an exception.
                return new string[] { };
            }
        }
        #endregion

        #region Operations
        public StreamWriter GetFileWriter(FileLocations baseFolder, string subFolder, string fileName)
        {
            // FileMode.Create replaces an existing file's contents, and the subfolder must already
            // exist (see EnsureExists) or opening throws.
            return new StreamWriter(File.Open(JoinPath(GetAbsolutePath(baseFolder, subFolder), fileName), FileMode.Create));
        }

        public StreamReader GetFileReader(FileLocations baseFolder, string subFolder, string fileName)
        {
            // FileMode.Open throws when the file is missing.
            return new StreamReader(File.Open(JoinPath(GetAbsolutePath(baseFolder, subFolder), fileName), FileMode.Open));
        }

        public void DeleteFile(FileLocations baseFolder, string subFolder, string fileName)
        {
            string filePath = JoinPath(GetAbsolutePath(baseFolder, subFolder), fileName);
            // Deleting a missing file does nothing.
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }
        }
        #endregion
    }
}
