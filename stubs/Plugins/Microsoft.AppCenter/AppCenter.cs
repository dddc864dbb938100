// Stand-in of the NuGet packages Microsoft.AppCenter, .Analytics and .Crashes: there is no
// reporting service here, so an error report the app sends is written to standard error.
using System;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        public static void Start(string appSecret, params Type[] services)
        {
        }
    }
}

namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics
    {
    }
}

namespace Microsoft.AppCenter.Crashes
{
    public static class Crashes
    {
        public static void TrackError(Exception exception)
        {
            Console.Error.WriteLine("error report: " + exception);
        }
    }
}
