/*
 * Prefixes a storage key with the current branch value and an underscore. A branch whose ToString
 * gives X turns key volume into X_volume. A null key throws at key.Length before anything is
 * appended.
 */
using System.Text;
using ElroRia.RiftWorlds.RiftWorldsClient.Platform;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Persistence.Helpers
{
    public static class PersistenceKeyHelper
    {
        public static string GetFinalKey(string key)
        {
            string branchPrefix = BranchHelper.Current.ToString();
            StringBuilder stringBuilder = new StringBuilder(branchPrefix.Length + key.Length);
            stringBuilder.Append(branchPrefix);
            stringBuilder.Append("_");
            stringBuilder.Append(key);

            return stringBuilder.ToString();
        }
    }
}
