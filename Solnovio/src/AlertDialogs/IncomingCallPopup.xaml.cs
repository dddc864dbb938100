/*
 * Shows an incoming-call popup that rings and vibrates until the call is handled or 30 seconds
 * pass. The constructor binds the popup to a new IncomingCallVideoModel, shows the caller's name
 * and starts the ring loop. Stop, reached from OnClose or from the timeout, sets success, which
 * ends the loop, and then silences the ringtone and closes the popup.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using SolnoVio.ViewModels.VideoCall;
using Plugin.SimpleAudioPlayer;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SolnoVio.AlertDialogs
{
    public partial class IncomingCallPopup : PopupPage
    {
        public bool success { get; set; }
        public int elapsed { get; set; }
        public IncomingCallVideoModel ViewModel { get; set; }
        public IncomingCallPopup(INavigation navigation, string name, string imageUrl)
        {
            InitializeComponent();
            this.ViewModel = new IncomingCallVideoModel(navigation, imageUrl);
            this.BindingContext = this.ViewModel;
            this.doctorName.Text = name;
            RetryUntilSuccessOrTimeout();
        }

        /// <summary>
        /// async void and started from the constructor, so the constructor returns after the first
        /// ring. Each pass plays and vibrates, then waits 2 s. The local elapsed counts seconds and
        /// hides the elapsed property, which is never changed. After 15 passes (30 s) with success
        /// still false, the call is rejected and the popup stopped; if Stop already ran, the loop
        /// just ends.
        /// </summary>
        public async void RetryUntilSuccessOrTimeout()
        {
            int elapsed = 0;
            while (!success && elapsed < 30)
            {
                Play();
                Vibrate(true);
                await Task.Delay(2000);
                elapsed += 2;
                if (elapsed >= 30 && !success) {
                    this.ViewModel.RejectCall();
                    this.Stop();
                }
            }
        }

        /// <summary>
        /// Reloads the embedded ringtone into the shared player on every call, then plays it.
        /// </summary>
        public void Play()
        {
            Assembly assembly = typeof(App).GetTypeInfo().Assembly;
            Stream audioStream = assembly.GetManifestResourceStream("SolnoVio.Images.ringtone.mp3");
            var simplePlayer = CrossSimpleAudioPlayer.Current;
            simplePlayer.Load(audioStream);
            simplePlayer.Play();
        }

        public async void Stop() {
            this.Vibrate(false);
            this.success = true;
            Assembly assembly = typeof(App).GetTypeInfo().Assembly;
            Stream audioStream = assembly.GetManifestResourceStream("SolnoVio.Images.ringtone.mp3");
            var simplePlayer = CrossSimpleAudioPlayer.Current;
            simplePlayer.Load(audioStream);
            simplePlayer.Stop();
            await  PopupNavigation.Instance.PopAsync(true);
        }

        /// <summary>
        /// true starts a vibration and false cancels it. Failures, including devices without
        /// vibration, are logged and swallowed.
        /// </summary>
        public void Vibrate(bool init) {
            try
            {
                if (init)
                {
                    Vibration.Vibrate();
                }
                else {
                    Vibration.Cancel();
                }
            }
            catch (FeatureNotSupportedException)
            {
                // Feature not supported on device
                Console.WriteLine("Feature not supported on device");
            }
            catch (Exception)
            {
                Console.WriteLine("Other error has occurred");
                // Other error has occurred.
            }
        }

        public void OnClose(object sender, EventArgs e) {
            this.Stop();
        }
    }
}
