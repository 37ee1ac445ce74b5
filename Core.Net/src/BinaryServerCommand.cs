/*
 * Bundles an integer command identifier with its raw byte payload.
 */
namespace Core.Net
{
    public class BinaryServerCommand
    {
        public BinaryServerCommand(int cmd, byte[] payload)
        {
            CommandID = cmd;
            // The array reference is kept, not copied.
            Payload = payload;
        }

        public int CommandID { get; private set; }

        public byte[] Payload { get; private set; }
    }
}
