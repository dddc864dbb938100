/*
 * Holds a Channel and a Member for event handlers; the constructor stores them unchanged, null
 * included, and getter-only properties return them.
 */
using System;
using Java.Interop;

namespace Com.Twilio.Chat {
    public class TypingStartedEventArgs : EventArgs
    {
        Channel p0;
        Member p1;
        public TypingStartedEventArgs (Channel p0, Member p1) 
        { 
            this.p0 = p0;
            this.p1 = p1;
        }
        public Channel P0 { get { return this.p0; } }
        public Member P1 { get { return this.p1; } }
    }
}
