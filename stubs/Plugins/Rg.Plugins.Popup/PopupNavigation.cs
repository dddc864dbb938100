// Stand-in of the NuGet package Rg.Plugins.Popup: the stack of popups shown over the current page.
// The phone stand-in shows the top popup on top of the page.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Services
{
    public interface IPopupNavigation
    {
        /// <summary>Popups on screen, the top one last.</summary>
        IReadOnlyList<PopupPage> PopupStack { get; }
        Task PushAsync(PopupPage page, bool animate = true);
        Task PopAsync(bool animate = true);
        Task PopAllAsync(bool animate = true);
        Task RemovePageAsync(PopupPage page);
    }

    public static class PopupNavigation
    {
        public static IPopupNavigation Instance { get; } = new Navigation();

        class Navigation : IPopupNavigation
        {
            readonly List<PopupPage> stack = new List<PopupPage>();

            public IReadOnlyList<PopupPage> PopupStack
            {
                get { lock (stack) return stack.ToArray(); }
            }

            /// <summary>
            /// The animate argument is ignored and no appearing animation runs in this stub. The
            /// plugin animates the popup in when animate is true.
            /// </summary>
            public Task PushAsync(PopupPage page, bool animate = true)
            {
                lock (stack)
                {
                    if (stack.Contains(page))
                    {
                        throw new InvalidOperationException("The popup is already shown.");
                    }
                    stack.Add(page);
                }
                // Shown on the main thread and hung under the application, like a page on screen,
                // so alerts, resources and Application-level lookups work from the popup.
                return Device.InvokeOnMainThreadAsync(() =>
                {
                    page.Parent = Application.Current;
                    page.IsPlatformEnabled = true;
                    page.SendAppearing();
                });
            }

            public Task PopAsync(bool animate = true)
            {
                PopupPage top;
                lock (stack)
                {
                    if (stack.Count == 0)
                    {
                        throw new InvalidOperationException("No popup is shown.");
                    }
                    top = stack[stack.Count - 1];
                }
                return RemovePageAsync(top);
            }

            public async Task PopAllAsync(bool animate = true)
            {
                PopupPage[] shown;
                lock (stack)
                {
                    shown = stack.ToArray();
                }
                for (int i = shown.Length - 1; i >= 0; i--)
                {
                    await RemovePageAsync(shown[i]);
                }
            }

            /// <summary>
            /// The disappearing animation hooks always run here, whatever animate was passed to
            /// PopAsync or PopAllAsync. The plugin skips the animation when animate is false.
            /// </summary>
            public async Task RemovePageAsync(PopupPage page)
            {
                lock (stack)
                {
                    if (!stack.Contains(page))
                    {
                        throw new InvalidOperationException("The popup is not shown.");
                    }
                }
                await Device.InvokeOnMainThreadAsync(async () =>
                {
                    await page.DisappearingAnimationBegin();
                    lock (stack)
                    {
                        if (!stack.Remove(page))
                        {
                            return;
                        }
                    }
                    page.SendDisappearing();
                    page.DisappearingAnimationEnd();
                });
            }
        }
    }
}
