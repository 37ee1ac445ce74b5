/*
 * Extension method that strips a path's extension by joining its directory and bare file name with
 * '/'; 'level.txt' has no directory, so it gives '/level'.
 */
using System.IO;
using System.Text;

namespace ElroRia.RiftWorlds.GeneralUtilities.Helpers
{
    public static class PathHelper
    {
        public static string GetFilePathWithoutExtension(this string filePath)
        {
            var sb = new StringBuilder();
            sb.Append(Path.GetDirectoryName(filePath));
            sb.Append("/");
            sb.Append(Path.GetFileNameWithoutExtension(filePath));

            return sb.ToString();
        }
    }
}
