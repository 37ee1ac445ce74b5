namespace Elroria.Core.Tracking
{
    /// <summary>
    /// The store a client was installed from. Upper-case store ids map to their member (PaymentsModel.GetStoreType); unknown ids are NONSTORE.
    /// </summary>
    public enum StoreType
    {
        NONSTORE,
        Desktop
    }
}
