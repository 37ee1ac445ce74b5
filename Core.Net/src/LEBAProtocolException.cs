/*
 * Signals a message that breaks the protocol's rules, using a default text when no message is
 * given.
 */
using System;

namespace Core.Net
{
    public class LEBAProtocolException : Exception
    {
        const string INVALID_MESSAGE = "Invalid Message: not following LEBA Protocol requirements";

        public LEBAProtocolException(string message = INVALID_MESSAGE) : base(message) { }
    }
}
