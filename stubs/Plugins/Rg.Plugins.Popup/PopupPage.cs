// Stand-in of the NuGet package Rg.Plugins.Popup: a popup is a content page shown over the current
// page; it is closed by the app, by the back button, or by a tap on its background when allowed.
using System.Threading.Tasks;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Pages
{
    public class PopupPage : ContentPage
    {
        public static readonly BindableProperty CloseWhenBackgroundIsClickedProperty =
            BindableProperty.Create(nameof(CloseWhenBackgroundIsClicked), typeof(bool), typeof(PopupPage), true);

        public bool CloseWhenBackgroundIsClicked
        {
            get { return (bool)GetValue(CloseWhenBackgroundIsClickedProperty); }
            set { SetValue(CloseWhenBackgroundIsClickedProperty, value); }
        }

        /// <summary>
        /// The user tapped outside the popup's content; closes the popup when OnBackgroundClicked
        /// says so.
        /// </summary>
        public async Task SendBackgroundClick()
        {
            if (OnBackgroundClicked())
            {
                await PopupNavigation.Instance.RemovePageAsync(this);
            }
        }

        /// <summary>True closes the popup after a tap on its background.</summary>
        protected virtual bool OnBackgroundClicked()
        {
            return CloseWhenBackgroundIsClicked;
        }

        /// <summary>
        /// False lets the back button close the popup, true keeps it open. (Page's own version
        /// would pop a modal page, since a popup's parent is the application.)
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return false;
        }

        /// <summary>Runs before the popup is taken off the screen.</summary>
        protected virtual Task OnDisappearingAnimationBeginAsync()
        {
            return Task.CompletedTask;
        }

        /// <summary>Runs once the popup is off the screen.</summary>
        protected virtual void OnDisappearingAnimationEnd()
        {
        }

        internal Task DisappearingAnimationBegin() => OnDisappearingAnimationBeginAsync();

        internal void DisappearingAnimationEnd() => OnDisappearingAnimationEnd();
    }
}
