namespace Elroria.Core.Tracking
{
    /// <summary>
    /// Kind of session reported with tracking events (see SessionModel.SessionType).
    /// </summary>
    public enum SessionType
    {
        Standard,
        First,
        Update
    }
}
