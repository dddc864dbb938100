/*
 * Immutable log entry recording a level, a source, a text and the local time it was created.
 */
using System;

namespace SolnoVio.Twilio
{
    public class LogLine
    {
        public enum LogLevel
        {
            Info,
            Error
        }

        public LogLevel Level { get; }

        public string Source { get; }

        public string Text { get; }

        /// <summary>
        /// Stored as text in year-month-day order with 24-hour time and milliseconds;
        /// System.DateTime is fully qualified because this property's name hides the type.
        /// </summary>
        public string DateTime { get; }

        public LogLine(LogLevel level, string source, string text)
        {
            Level = level;
            Source = source;
            Text = text;
            DateTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
        }
    }
}
