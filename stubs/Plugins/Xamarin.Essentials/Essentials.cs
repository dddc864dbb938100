// Stand-in of the parts of the NuGet package Xamarin.Essentials the app uses (its netstandard build
// only throws): the phone's network state, its browser and its vibrator. The network is offline
// when the setting SOLNOVIO_OFFLINE is "1".
using System;
using System.Threading.Tasks;
using Stubs;

namespace Xamarin.Essentials
{
    public enum NetworkAccess
    {
        None,
        Internet
    }

    public static class Connectivity
    {
        public static NetworkAccess NetworkAccess =>
            Phone.Setting("SOLNOVIO_OFFLINE") == "1" ? NetworkAccess.None : NetworkAccess.Internet;
    }

    public enum BrowserLaunchMode
    {
        SystemPreferred
    }

    public static class Browser
    {
        public static Task<bool> OpenAsync(string uri, BrowserLaunchMode launchMode)
        {
            Phone.Show("browser: " + uri);
            return Task.FromResult(true);
        }
    }

    public static class Vibration
    {
        public static void Vibrate()
        {
            Phone.Show("vibrating");
        }

        public static void Cancel()
        {
            Phone.Show("vibration stopped");
        }
    }

    /// <summary>Thrown where a phone lacks the feature.</summary>
    public class FeatureNotSupportedException : NotSupportedException
    {
    }
}
