namespace ElroRia.RiftWorlds.Communication.Context
{
    /// <summary>
    /// Represents a Context that will start resources according to messages.
    /// It should create and configure domains. 
    /// </summary>
    public interface IContext
    {
        /// <summary>
        /// Starts any logical application process triggered by the context
        /// </summary>
        /// <returns>An IContext</returns>
        IContext StartContext();

        /// <summary>
        /// Starts the application which is contained within this context
        /// </summary>
        void StartApplication();
    }
}
