/*
 * Holds the login time in milliseconds; only code in this assembly can set it.
 */
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Model;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;

namespace ElroRia.RiftWorlds.RiftWorldsClient
{
    public class LoginStatsModel : BaseModel
    {
        public int LoginTimeInMs { get; internal set; }
    }
}
