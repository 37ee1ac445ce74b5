namespace ElroRia.RiftWorlds.Assets.Scripts.CoreLoop.Battle.Interfaces
{
    /// <summary>
    /// A behaviour-tree node that takes its values from a balancing asset.
    /// </summary>
    public interface IBalancingUser<T>
    {
        T Balancing { get; set; }
    }
}
