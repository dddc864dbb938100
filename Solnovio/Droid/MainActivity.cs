/*
 * The launcher activity sets up Xamarin.Forms, registers a factory for the video service and then
 * loads the shared App.
 */
using Android.App;
using Android.OS;
using SolnoVio.Twilio;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace SolnoVio.Droid
{
    [Activity(Label = "SolnoVio", MainLauncher = true)]
    public class MainActivity : FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            Forms.Init(this, savedInstanceState);
            CrossTwilioVideo.Init(() => new TwilioVideoService(this));
            LoadApplication(new App());
        }

        public override void OnBackPressed()
        {
            // An open popup gets the back press first; base.OnBackPressed is passed as the action
            // to use otherwise.
            Rg.Plugins.Popup.Popup.SendBackPressed(base.OnBackPressed);
        }
    }
}
