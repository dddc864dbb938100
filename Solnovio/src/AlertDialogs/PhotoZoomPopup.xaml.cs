/*
 * Zoom popup that downloads an image from a URL, shows it in a container sized relative to the
 * main page, and keeps the raw bytes so the image can be saved to disk through the platform
 * IMediaService.
 */
using System;
using System.IO;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using SolnoVio.Interfaces;
using SolnoVio.ViewModels.Chat;
using System.Net;
using Xamarin.Forms.Xaml;

namespace SolnoVio.AlertDialogs
{
    public partial class PhotoZoomPopup : PopupPage
    {
        
        public PhotoZoomViewModel ViewModel { get; set; }
        public byte[] ByteArray { get; set; }
        public PhotoZoomPopup(string imageUrl)
        {
            InitializeComponent();
            ViewModel = new PhotoZoomViewModel();
            BindingContext = ViewModel;

            // For example, a 400×800 main page gives a 360×640 container.
            container.WidthRequest = Application.Current.MainPage.Width * .9;
            container.HeightRequest = Application.Current.MainPage.Height * .8;
            Device.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    // Asynchronous download keeps the UI responsive until the bytes arrive; the bytes
                    // are kept for saving.
                    ByteArray = await new WebClient().DownloadDataTaskAsync(imageUrl);
                    // Every call of the factory wraps the stored bytes in a new MemoryStream, so
                    // the image can be loaded more than once.
                    imageZoom.Source = ImageSource.FromStream(() => {
                        return new MemoryStream(ByteArray);
                    });

                }
                catch (Exception)
                {
                
                    // Any download failure shows the embedded fallback image instead, and
                    // ByteArray keeps its previous value.
                    imageZoom.Source= ImageSource.FromResource("SolnoVio.Images.img_solnovio_quaterix.png");
                }
            });
        }

        public async void OnClose(object sender, EventArgs e)
        {
            await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync();
        }

        public async  void OnSavePictureToDisk(object sender, EventArgs e)
        {
            // Passes "SolnoVio" as the file name together with whatever bytes the download stored.
            DependencyService.Get<IMediaService>().SavePictureToDisk("SolnoVio", ByteArray);
            await DisplayAlert("Imagen guardada", "", "OK");
        }

    }
}
