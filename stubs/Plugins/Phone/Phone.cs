// Stand-in of the phone's own screen parts that plugins and Android show things on: dialogs that
// wait for the user's answer, toasts, the loading indicator, and what Android's own apps (dialer,
// browser, camera...) were asked to do. The phone stand-in (stubs/Device) shows them and answers.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Stubs
{
    public static class Phone
    {
        public class Dialog
        {
            public string Title;
            public string Message;
            /// <summary>Buttons the user can answer with; empty for a prompt that takes free text.</summary>
            public string[] Options;
            public bool TakesText;
            internal readonly TaskCompletionSource<string> Result =
                new TaskCompletionSource<string>(TaskCreationOptions.RunContinuationsAsynchronously);
        }

        static readonly object gate = new object();
        static readonly List<Dialog> dialogs = new List<Dialog>();
        static readonly List<string> messages = new List<string>();

        /// <summary>Text of the loading indicator; null while none is shown.</summary>
        public static string Loading { get; set; }

        /// <summary>Open dialogs, the newest last.</summary>
        public static IReadOnlyList<Dialog> Dialogs { get { lock (gate) return dialogs.ToArray(); } }

        /// <summary>Shows a dialog; completes with the text the user answers.</summary>
        public static Task<string> Ask(string title, string message, string[] options, bool takesText = false)
        {
            var dialog = new Dialog { Title = title, Message = message, Options = options ?? new string[0], TakesText = takesText };
            lock (gate) dialogs.Add(dialog);
            return dialog.Result.Task;
        }

        /// <summary>Answers the newest dialog; false when none is open.</summary>
        public static bool Answer(string text)
        {
            Dialog dialog;
            lock (gate)
            {
                if (dialogs.Count == 0) return false;
                dialog = dialogs[dialogs.Count - 1];
                dialogs.RemoveAt(dialogs.Count - 1);
            }
            dialog.Result.SetResult(text);
            return true;
        }

        /// <summary>A toast: shown once on the next screen.</summary>
        public static void Toast(string text) => Show("toast: " + text);

        /// <summary>What one of Android's own parts was asked to do (dialer, browser, share...).</summary>
        public static void Show(string line)
        {
            lock (gate) messages.Add(line);
        }

        /// <summary>Toasts and notices since the last call.</summary>
        public static IReadOnlyList<string> TakeMessages()
        {
            lock (gate)
            {
                var taken = messages.ToArray();
                messages.Clear();
                return taken;
            }
        }

        /// <summary>A setting of the phone (an environment variable), e.g. the position it reports.</summary>
        public static string Setting(string name) => Environment.GetEnvironmentVariable(name);
    }
}
