namespace Elroria.Core.Tracking
{
    /// <summary>
    /// How the client is connected to the internet.
    /// </summary>
    public enum ConnectionType
    {
        Wifi,
        Modem,
        Mobile
    }
}
