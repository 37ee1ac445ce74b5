namespace Elroria.Core.Tracking
{
    /// <summary>
    /// Platform reported with tracking events.
    /// </summary>
    public enum PlatformType
    {
        Windows,
        Android,
        iOS,
        Web
    }
}
