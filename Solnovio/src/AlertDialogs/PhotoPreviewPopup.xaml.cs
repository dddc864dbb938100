/*
 * Preview popup for a picked media file. It shows the image and binds to a PhotoPreviewViewModel
 * built from the same file. Sending uploads through the view model and closes the popup only when
 * the upload reports success.
 */
using System;
using System.Threading.Tasks;
using SolnoVio.ViewModels.Chat;
using Plugin.Media.Abstractions;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace SolnoVio.AlertDialogs
{
    public partial class PhotoPreviewPopup : PopupPage
    {
        public PhotoPreviewViewModel ViewModel { get; set; }
        public PhotoPreviewPopup(MediaFile file)
        {
            InitializeComponent();
            ViewModel = new PhotoPreviewViewModel(file);
            BindingContext = ViewModel;
            // The factory calls file.GetStream each time the image source needs a stream.
            imageToSend.Source = ImageSource.FromStream(() => {
            return file.GetStream();
            });
        }

        async void OnClose(object sender, EventArgs e)
        {
            await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync();
        }

        async void OnSendMedia(object sender, EventArgs e)
        {
            bool resp = await (BindingContext as PhotoPreviewViewModel).UploadFile();
            // On a false result the popup stays open so the user can retry or close it.
            if(resp) await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync();
        }

        protected override Task OnDisappearingAnimationBeginAsync()
        {
            return Content.FadeTo(1, 250);
        }
    }
}
