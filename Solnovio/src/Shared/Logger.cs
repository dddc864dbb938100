/*
 * Writes each log line to the console and also raises it through ITwilioChatHelper's log event, so
 * listeners get the same entries. Info and Error differ only in level. Both call ToString on
 * source and line, so a null argument throws before anything is logged.
 */
using System;
using SolnoVio.Twilio;
using Xamarin.Forms;

namespace Solnovio.Shared
{
    public static class Logger
    {
        public static void Info(Object source, Object line)
        {
            ToConsole(new LogLine(LogLine.LogLevel.Info, source.ToString(), line.ToString()));
            // The helper is looked up on every call. The console write happens first, so it still
            // appears if the lookup or the event fails.
            DependencyService.Get<ITwilioChatHelper>().FireLogLineEvent(new LogLine(LogLine.LogLevel.Info, source.ToString(), line.ToString()));
        }

        public static void Error(Object source, Object line)
        {
            LogLine logLine = new LogLine(LogLine.LogLevel.Error, source.ToString(), line.ToString());
            ToConsole(logLine);
            DependencyService.Get<ITwilioChatHelper>().FireLogLineEvent(logLine);
        }

        public static void ToConsole(LogLine logLine)
        {
            // Produces "[time] [LEVEL] [source] text" with the level upper-cased, so Info prints
            // as "INFO".
            Console.WriteLine("[" + logLine.DateTime + 
                              "] [" + logLine.Level.ToString().ToUpper() + 
                              "] [" + logLine.Source + "] " + logLine.Text);
        }
    }
}
