/*
 * Supplies fixed version values: a constant name and network id, and a content version of 0. The
 * version date is the current UTC time in Unix form, cast to int.
 */
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.GeneralUtilities;
using System;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Version.External
{
  public class WindowsVersionInformationProvider : ExternalService, IVersionInformationProvider
  {
    public string GetVersionName()
    {
      return "0.0.1-dev";
    }

    public int GetVersionDate()
    {
      // The date is computed fresh on every call, so two calls can return different values.
      return (int)DateTimeHelper.ToUnixTime(DateTime.UtcNow);
    }

    public int GetNetworkId()
    {
      return 72;
    }

    public int GetContentVersion()
    {
      return 0;
    }
  }
}
