/*
 * Carries a network error message and an optional list of signals held as PostActions.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.VOs
{
    public class NetworkErrorContext
    {
        public string Message { get; private set; }
        public List<Signal> PostActions { get; private set; }

        public NetworkErrorContext(string message)
        {
            Message = message;
        }

        public NetworkErrorContext(string message, params Signal[] signals) : this(message)
        {
            // Null entries are skipped and the rest keep their order. With the message-only
            // constructor, PostActions stays null, so readers must check for null.
            PostActions = new List<Signal>(signals.Length);
            for (int i = 0; i < signals.Length; i++)
            {
                if (signals[i] != null)
                {
                    PostActions.Add(signals[i]);
                }
            }
        }
    }
}
