/*
 * Holds client and server version data with internal setters. The nullable ids stay null until
 * set, the other ints default to 0, and the strings default to null.
 */
using ElroRia.RiftWorlds.Communication.Model;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Version.Model
{
  public class VersionInfoModel : BaseModel
  {
    public int VersionDate { get; internal set; }
    public string ServerVersion { get; internal set; }
    public int ClientBalancingVersion { get; internal set; }
    public int ServerBalancingVersion { get; internal set; }
    public int? ServerInstanceId { get; internal set; }
    public int? ServerZoneId { get; internal set; }
    public int NetworkId { get; internal set; }
    public string VersionName { get; internal set; }
  }
}
