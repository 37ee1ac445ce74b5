/*
 * Collects key/value pairs and turns them into ASCII bytes of the form key=value&. It clears the
 * collected pairs after each build, so one builder can start a new request.
 */
using System.Collections.Generic;
using System.Text;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Services.WebRequestHelpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Network.Helpers
{
    public class KeyValueRequestBuilder : IRequestDataBuilder<KeyValuePair<string, string>>
    {
        private List<KeyValuePair<string, string>> requestData = new List<KeyValuePair<string, string>>();

        public void AddData(KeyValuePair<string, string> dataItem)
        {
            requestData.Add(dataItem);
        }

        public byte[] BuildData()
        {
            if (requestData != null)
            {
                // Example: pairs (a,1) and (b,2) give "a=1&b=2&". Every pair, the last included,
                // is followed by '&', and keys and values are copied exactly as given.
                string content = string.Empty;
                foreach (KeyValuePair<string, string> pair in requestData)
                {
                    content += pair.Key;
                    content += "=";
                    content += pair.Value;
                    content += "&";
                }

                byte[] data = System.Text.Encoding.ASCII.GetBytes(content);
                // Replacing the list resets the builder, so a second BuildData with nothing added
                // returns an empty byte array.
                requestData = new List<KeyValuePair<string, string>>();

                return data;
            }

            return null;
        }
    }
}
