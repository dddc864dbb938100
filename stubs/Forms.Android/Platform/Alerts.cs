// Stand-in of Xamarin.Forms' Android alert dialogs: a page's DisplayAlert, DisplayActionSheet and
// DisplayPromptAsync are shown on the phone's screen and take the user's answer.
using System;
using System.Linq;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    internal static class Alerts
    {
        static readonly object subscriber = new object();

        public static void Subscribe()
        {
            MessagingCenter.Subscribe<Page, AlertArguments>(subscriber, Page.AlertSignalName, async (page, args) =>
            {
                var options = new[] { args.Accept, args.Cancel }.Where(o => o != null).ToArray();
                var answer = await Stubs.Phone.Ask(args.Title, args.Message, options);
                args.SetResult(args.Accept != null && string.Equals(answer, args.Accept, StringComparison.OrdinalIgnoreCase));
            });
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(subscriber, Page.ActionSheetSignalName, async (page, args) =>
            {
                var options = (args.Buttons ?? Enumerable.Empty<string>())
                    .Concat(new[] { args.Destruction, args.Cancel }).Where(o => o != null).ToArray();
                var answer = await Stubs.Phone.Ask(args.Title, null, options);
                args.SetResult(options.FirstOrDefault(o => string.Equals(o, answer, StringComparison.OrdinalIgnoreCase)) ?? args.Cancel);
            });
            MessagingCenter.Subscribe<Page, PromptArguments>(subscriber, Page.PromptSignalName, async (page, args) =>
            {
                var answer = await Stubs.Phone.Ask(args.Title, args.Message, new[] { args.Accept, args.Cancel }, takesText: true);
                args.SetResult(answer);
            });
        }
    }
}
