/*
 * An attribute describing an asset reference: its asset type, whether the asset must be present
 * and, optionally, a component type it must carry. Passing a required component always marks the
 * asset as required.
 */
using System;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Helpers
{
  public class AssetPathAttribute : Attribute
  {
    public readonly AssetTypes Type;

    public readonly bool AssetRequired;

    /// <summary>
    /// Left null when the constructor taking a bool is used.
    /// </summary>
    public readonly Type RequiredComponent;

    public AssetPathAttribute(AssetTypes type, bool assetRequired)
    {
      Type = type;
      AssetRequired = assetRequired;
    }

    public AssetPathAttribute(AssetTypes type, Type requiredComponent)
    {
      Type = type;
      AssetRequired = true;
      RequiredComponent = requiredComponent;
    }
  }
}
