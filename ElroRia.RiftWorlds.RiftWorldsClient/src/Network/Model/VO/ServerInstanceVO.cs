namespace ElroRia.RiftWorlds.RiftWorldsClient.Network.Model.VO
{
    /// <summary>
    /// Host name and port of one game server.
    /// </summary>
    public class ServerInstanceVO
    {
        public string Host { get; set; }

        public int Port { get; set; }
    }
}
