namespace Elroria.Core.Tracking
{
    /// <summary>
    /// Which shop a shop event refers to.
    /// </summary>
    public enum ShopType
    {
        External,
        Premium
    }
}
