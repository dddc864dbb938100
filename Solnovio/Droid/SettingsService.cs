using Android.Content;
using SolnoVio.Droid;
using SolnoVio.Interfaces;
using Xamarin.Forms;

[assembly: Dependency(typeof(SettingsService))]
namespace SolnoVio.Droid
{
    /// <summary>
    /// Opens Android's settings page of this app, where the user grants the permissions it asks for.
    /// </summary>
    public class SettingsService : ISettingsService
    {
        /// <summary>Android's Settings.ACTION_APPLICATION_DETAILS_SETTINGS.</summary>
        const string ActionApplicationDetailsSettings = "android.settings.APPLICATION_DETAILS_SETTINGS";

        /// <summary>The package in AndroidManifest.xml.</summary>
        const string Package = "com.solnovio.SolnoVio";

        public void OpenSettings()
        {
            Forms.Context.StartActivity(new Intent(ActionApplicationDetailsSettings, Android.Net.Uri.Parse("package:" + Package)));
        }
    }
}
