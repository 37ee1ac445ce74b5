namespace Elroria.Core.Tracking
{
    /// <summary>
    /// Where player feedback was entered.
    /// </summary>
    public enum FeedbackSource
    {
        External
    }
}
