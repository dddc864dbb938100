// Plays Android for the app: opens its launcher activity, passes a user's commands to what is on
// screen, and draws the screen once the app is idle.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.OS;
using Xamarin.Forms;

namespace Stubs.Device
{
    public class Handset
    {
        Activity activity;
        Screen screen;
        bool resumed;

        /// <summary>How long the app must stay quiet before the screen is drawn.</summary>
        public TimeSpan Quiet { get; set; } = TimeSpan.FromMilliseconds(300);

        /// <summary>
        /// The same on opening the app or coming back to it, which waits a second before its
        /// version check.
        /// </summary>
        public TimeSpan StartQuiet { get; set; } = TimeSpan.FromMilliseconds(1500);

        /// <summary>The longest a command waits for the app to become idle.</summary>
        public TimeSpan Limit { get; set; } = TimeSpan.FromSeconds(20);

        public bool Closed => activity?.IsFinishing == true;

        public static Type LauncherActivity()
        {
            var head = Assembly.Load("SolnoVio.Android");
            return head.GetTypes().First(t => typeof(Activity).IsAssignableFrom(t)
                && t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
        }

        /// <summary>Opens the app as the launcher does and gives the first screen.</summary>
        public string Start()
        {
            // Android loads the assemblies the app ships with when it starts the app's process, so
            // the plugins that register themselves with [assembly: Dependency] are found.
            foreach (var file in Directory.GetFiles(AppContext.BaseDirectory, "*.dll"))
            {
                try
                {
                    Assembly.LoadFrom(file);
                }
                catch (BadImageFormatException)
                {
                }
            }
            Idle.Listen();
            Android.Content.Context.ActivityStarted += intent => Phone.Show($"opens {intent.Data} ({intent.Action})");
            var looper = Looper.MainLooper;
            looper.Send(() =>
            {
                activity = (Activity)Activator.CreateInstance(LauncherActivity());
                activity.PerformCreate(null);
                activity.PerformStart();
                activity.PerformResume();
                return 0;
            });
            return Show(StartQuiet);
        }

        /// <summary>Waits until the app is idle and draws the screen.</summary>
        public string Show() => Show(Quiet);

        string Show(TimeSpan quiet)
        {
            Idle.Wait(quiet, Limit);
            screen = Looper.MainLooper.Send(() => Screen.Draw(Application.Current));
            return screen.ToString();
        }

        /// <summary>Runs one command and gives the screen after it.</summary>
        public string Run(string command)
        {
            var parts = command.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            string error = null;
            try
            {
                error = Looper.MainLooper.Send(() => Perform(parts));
            }
            catch (AggregateException e)
            {
                error = "the app failed: " + e.InnerException;
            }
            // Coming back, the app checks its version after a second, as it does on opening.
            var shown = Show(resumed ? StartQuiet : Quiet);
            resumed = false;
            if (Closed) shown = "(the app closed)";
            return error != null ? error + System.Environment.NewLine + shown : shown;
        }

        Target Find(string number)
        {
            if (screen == null || !int.TryParse(number, out var n) || n < 1 || n > screen.Targets.Count)
                throw new ArgumentException("no element " + number + " on screen");
            return screen.Targets[n - 1];
        }

        string Perform(string[] parts)
        {
            try
            {
                switch (parts[0])
                {
                    case "show":
                        return null;
                    case "answer":
                        return Phone.Answer(string.Join(" ", parts.Skip(1))) ? null : "no dialog is open";
                    case "back":
                        if (Phone.Dialogs.Count > 0)
                        {
                            Phone.Answer("");
                            return null;
                        }
                        var flyout = Application.Current.MainPage as FlyoutPage;
                        if (flyout != null && flyout.IsPresented)
                        {
                            flyout.IsPresented = false;
                            return null;
                        }
                        activity.OnBackPressed();
                        return null;
                    case "home":
                        // The home button: the app goes to the background, and the user comes back to it.
                        activity.PerformPause();
                        activity.PerformStop();
                        activity.PerformRestart();
                        activity.PerformStart();
                        activity.PerformResume();
                        resumed = true;
                        return null;
                    case "tap":
                        var target = Find(parts[1]);
                        if (target.Tap == null) return "nothing happens on a tap there";
                        target.Tap();
                        return null;
                    case "type":
                        var input = Find(parts[1]).Element as InputView;
                        if (input == null) return "that is not a text field";
                        var controller = (IVisualElementController)input;
                        controller.SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, true);
                        input.Text = parts.Length > 2 ? parts[2] : "";
                        controller.SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, false);
                        (input as Entry)?.SendCompleted();
                        return null;
                    case "toggle":
                        switch (Find(parts[1]).Element)
                        {
                            case Switch toggle: toggle.IsToggled = !toggle.IsToggled; return null;
                            case CheckBox check: check.IsChecked = !check.IsChecked; return null;
                        }
                        return "that is not a switch";
                    case "pick":
                        if (!(Find(parts[1]).Element is Picker picker)) return "that is not a picker";
                        picker.SelectedIndex = int.Parse(parts[2]);
                        return null;
                    case "date":
                        var when = DateTime.ParseExact(parts[2], "yyyy-MM-dd", CultureInfo.InvariantCulture);
                        switch (Find(parts[1]).Element)
                        {
                            case DatePicker date: date.Date = when; return null;
                            case XamForms.Controls.Calendar calendar: return calendar.SendDateClick(when) ? null : "that day can't be picked";
                        }
                        return "that is not a date";
                    case "row":
                        var rows = Find(parts[1]).Rows;
                        if (rows == null) return "that is not a list";
                        var index = int.Parse(parts[2]);
                        if (index < 0 || index >= rows.Count) return "no row " + index;
                        rows[index]();
                        return null;
                    default:
                        return "unknown command: " + parts[0];
                }
            }
            catch (ArgumentException e)
            {
                return e.Message;
            }
            catch (FormatException e)
            {
                return e.Message;
            }
        }
    }
}
