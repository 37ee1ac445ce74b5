/*
 * Holds one request header as a title and content pair.
 */
using System;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Network.Helpers
{
    public class WebRequestHeader
    {
        public String Title { get; set; }
        public String Content { get; set; }
    }
}
