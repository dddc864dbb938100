using Android.App;
using Android.Views;
using SolnoVio.Droid;
using SolnoVio.Twilio;
using Xamarin.Forms;

[assembly: Dependency(typeof(FullscreenImplementation))]
namespace SolnoVio.Droid
{
    /// <summary>Hides Android's status bar (the activity's window goes fullscreen) or shows it again.</summary>
    public class FullscreenImplementation : FullscreenBaseImplementation
    {
        public override void EnableFullscreenMode(bool change)
        {
            var window = ((Activity)Forms.Context).Window;
            if (change)
                window.AddFlags(WindowManagerFlags.Fullscreen);
            else
                window.ClearFlags(WindowManagerFlags.Fullscreen);
        }
    }
}
