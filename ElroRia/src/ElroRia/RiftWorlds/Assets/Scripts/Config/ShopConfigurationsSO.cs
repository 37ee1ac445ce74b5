/*
 * Unity asset holding the shop packages that UnityShopConfigurationProvider returns as is.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.Balancing.VOs;
using UnityEngine;

namespace ElroRia.RiftWorlds.Assets.Scripts.Config
{
    public class ShopConfigurationsSO : ScriptableObject
    {
        public ShopPackageConfigurationVO[] Packages;
    }
}
