/*
 * Event data pairing a Channel with a Member; the constructor stores both and read-only properties
 * hand them to event handlers.
 */
using System;
using Java.Interop;

namespace Com.Twilio.Chat {
    public class TypingEndedEventArgs : EventArgs
    {
        Channel p0;
        Member p1;
        public TypingEndedEventArgs (Channel p0, Member p1) 
        { 
            this.p0 = p0;
            this.p1 = p1;
        }
        public Channel P0 { get { return this.p0; } }
        public Member P1 { get { return this.p1; } }
    }
}
