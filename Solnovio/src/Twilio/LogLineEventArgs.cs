/*
 * Event data wrapping one LogLine for log listeners.
 */
using System;

namespace SolnoVio.Twilio
{
    public class LogLineEventArgs : EventArgs
    {
        public LogLineEventArgs(LogLine logLine) => this.LogLine = logLine;

        public LogLine LogLine { get; }
    }
}
