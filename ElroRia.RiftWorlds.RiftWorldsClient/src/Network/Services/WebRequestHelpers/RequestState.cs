/*
 * Bundles an HttpWebRequest, its response and response stream with a fixed 1024-byte read buffer
 * and a text builder. The builder starts empty and the request and stream start as null.
 */
using System.Text;
using System.Net;
using System.IO;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Network.Services.WebRequestHelpers
{
    public class RequestState
    {
        // This class stores the State of the request.

        private const int BUFFER_SIZE = 1024;
        public StringBuilder requestData;
        public byte[] BufferRead;
        public HttpWebRequest request;
        public HttpWebResponse response;
        public Stream streamResponse;

        public RequestState()
        {
            BufferRead = new byte[BUFFER_SIZE];
            requestData = new StringBuilder("");
            request = null;
            streamResponse = null;
        }
    }
}
