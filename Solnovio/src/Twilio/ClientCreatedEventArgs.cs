/*
 * Event data carrying one read-only flag saying whether a client was created.
 */
using System;

namespace SolnoVio.Twilio
{
    public class ClientCreatedEventArgs : EventArgs
    {
        public ClientCreatedEventArgs(bool created)
        {
            ClientCreated = created;
        }

        public bool ClientCreated { get; }
    }
}
