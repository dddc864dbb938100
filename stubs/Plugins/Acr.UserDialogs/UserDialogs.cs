// Stand-in of the NuGet package Acr.UserDialogs: the loading indicator, toasts, alerts and action
// sheets the app shows through UserDialogs.Instance, shown on the phone's own screen parts.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Stubs;
using Xamarin.Forms;

namespace Acr.UserDialogs
{
    public interface IUserDialogs
    {
        void ShowLoading(string title = null);
        void HideLoading();
        /// <summary>Shows the loading indicator until the result is disposed.</summary>
        IDisposable Loading(string title = null, Action onCancel = null, string cancelText = null, bool show = true);
        void Toast(string message);
        /// <summary>Shows an alert and returns at once; the user dismisses it later.</summary>
        void Alert(string message, string title = null, string okText = null);
        /// <summary>Completes when the user dismisses the alert.</summary>
        Task AlertAsync(string message, string title = null, string okText = null);
        /// <summary>Completes with the text of the button the user chose.</summary>
        Task<string> ActionSheetAsync(string title, string cancel, string destructive, CancellationToken? cancelToken = null, params string[] buttons);
    }

    public static class UserDialogs
    {
        public static IUserDialogs Instance { get; } = new PhoneDialogs();

        class PhoneDialogs : IUserDialogs
        {
            public void ShowLoading(string title = null)
            {
                Phone.Loading = title ?? "";
            }

            public void HideLoading()
            {
                Phone.Loading = null;
            }

            public IDisposable Loading(string title = null, Action onCancel = null, string cancelText = null, bool show = true)
            {
                // onCancel and cancelText are ignored in this stub, while Acr.UserDialogs shows a
                // cancel button that calls onCancel.
                if (show)
                {
                    ShowLoading(title);
                }
                return new Hider();
            }

            public void Toast(string message)
            {
                Phone.Toast(message);
            }

            public void Alert(string message, string title = null, string okText = null)
            {
                _ = AlertAsync(message, title, okText);
            }

            public Task AlertAsync(string message, string title = null, string okText = null)
            {
                return Phone.Ask(title, message, new[] { okText ?? "OK" });
            }

            public Task<string> ActionSheetAsync(string title, string cancel, string destructive, CancellationToken? cancelToken = null, params string[] buttons)
            {
                // cancelToken is ignored in this stub, while in Acr.UserDialogs cancelling it
                // dismisses the action sheet.
                var options = new List<string>(buttons ?? new string[0]);
                if (destructive != null)
                {
                    options.Add(destructive);
                }
                if (cancel != null)
                {
                    options.Add(cancel);
                }
                return Phone.Ask(title, null, options.ToArray());
            }
        }

        class Hider : IDisposable
        {
            bool disposed;

            public void Dispose()
            {
                if (disposed)
                {
                    return;
                }
                disposed = true;
                Phone.Loading = null;
            }
        }
    }

    public enum ToastPosition
    {
        Top,
        Bottom
    }

    public class ToastConfig
    {
        public static Color DefaultBackgroundColor { get; set; }
        public static ToastPosition DefaultPosition { get; set; } = ToastPosition.Bottom;
    }
}
