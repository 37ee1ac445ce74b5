namespace Elroria.Core.Tracking
{
    /// <summary>
    /// Kind of device reported with tracking events.
    /// </summary>
    public enum DeviceType
    {
        Desktop
    }
}
