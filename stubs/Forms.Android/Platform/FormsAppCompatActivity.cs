// Stand-in of Xamarin.Forms.Platform.Android.FormsAppCompatActivity: the activity that hosts the
// shared Xamarin.Forms application and passes it Android's lifecycle and back key.
using Android.App;
using Android.OS;

namespace Xamarin.Forms.Platform.Android
{
    /// <summary>
    /// Derives from the plain Activity here, while Xamarin.Forms' FormsAppCompatActivity derives
    /// from AppCompatActivity.
    /// </summary>
    public class FormsAppCompatActivity : Activity
    {
        Application application;
        bool started;
        bool paused;

        public Application Application => application;

        protected void LoadApplication(Application application)
        {
            this.application = application;
            Application.SetCurrentApplication(application);
            Looper.MainLooper.AddIdleHandler(Pages.Sync);
            Pages.Sync();
        }

        protected override void OnStart()
        {
            base.OnStart();
            if (!started)
            {
                started = true;
                application?.SendStart();
            }
        }

        protected override void OnPause()
        {
            base.OnPause();
            paused = true;
            application?.SendSleep();
        }

        protected override void OnResume()
        {
            base.OnResume();
            if (paused)
            {
                paused = false;
                application?.SendResume();
            }
        }

        public override void OnBackPressed()
        {
            if (application?.MainPage?.SendBackButtonPressed() == true) return;
            base.OnBackPressed();
        }
    }
}
