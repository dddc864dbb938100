/*
 * Hosts the chat screen over a ChatViewModel that serves as its binding context, and on Android
 * switches to fullscreen and makes the soft keyboard resize the window. Queued incoming messages
 * are shown when the scroll tap fires. Tapped list items of message type are passed to the view
 * model's OnItemSelected.
 */
using System;
using SolnoVio.CellViews;
using SolnoVio.Components;
using SolnoVio.Helpers;
using SolnoVio.Models;
using SolnoVio.Pages.Chat.Partials;
using SolnoVio.ViewModels.Chat;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;

namespace SolnoVio.Pages.Chat
{
    public partial class PageChatTwilio : ContentPage
    {
        public ChatViewModel ViewModel { get; set; }

        public System.Windows.Input.ICommand ScrollListCommand { get; set; }

        public PageChatTwilio(Xamarin.Forms.INavigation navigation)
        {
            InitializeComponent();

            // The fullscreen flag and the resize keyboard mode are applied only on Android, so the
            // input bar stays above the keyboard there.
            if (Xamarin.Forms.Device.RuntimePlatform == "Android")
            {
                DependencyService.Get<Twilio.IFullscreenFlag>().EnableFullscreenMode(true);

                Xamarin.Forms.Application.Current.On<Android>()
                 //change the keyboard behavior to expand the screen
                 .UseWindowSoftInputModeAdjust(WindowSoftInputModeAdjust.Resize);
            }

            ViewModel = new ChatViewModel(navigation);

            BindingContext = ViewModel;

            NavigationPage.SetHasNavigationBar(this, false);
            // Disables the master-detail swipe gesture while this page is built, so a side swipe
            // cannot pull the menu over the chat.
            MasterDetail.RootPage.Instance.IsGestureEnabled = false;
        }

        public void ScrollTap(object sender, EventArgs e)
        {
            lock (new object())
            {
                if (BindingContext != null)
                {
                    var viewModel = (BindingContext as ChatViewModel);

                    // The queue is drained and the flags are reset on the UI thread, because
                    // ContentList and the bound flags drive visible controls.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        // Each dequeued item goes to index 0, so if the queue holds A then B, the
                        // list starts B, A, followed by the older content.
                        while (viewModel.DelayedChatContent.Count > 0)
                        {
                            viewModel.ContentList.Insert(0, viewModel.DelayedChatContent.Dequeue());
                        }

                        viewModel.ShowScrollTap = false;
                        viewModel.LastMessageVisible = true;
                        viewModel.PendingMessageCount = 0;
                        // Clearing ShowScrollTap and PendingMessageCount before scrolling hides
                        // the new-message prompt once the newest item is in view.
                        ChatList?.ScrollToFirst();
                    });
                }
            }
        }

        public void OnListTapped(object sender, ItemTappedEventArgs e)
        {
            // Dismisses the keyboard first so the tapped message's follow-up is not covered by it.
            chatInput.UnFocusEntry();
            var item = (ChatContent)e.Item;

            // Only Message items are forwarded; every other content type ignores the tap.
            switch (item.Type)
            {
                case ContentType.Message:
                    OnItemSelected(item.Message);
                    break;
                default:
                    break;
            }
        }

        // Functions //
        public async void OnItemSelected(TwilioMessage message)
        {
            var vm = (BindingContext as ChatViewModel);
            await vm.OnItemSelected(message);
        }
    }
}
