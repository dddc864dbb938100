using SolnoVio.Droid;
using SolnoVio.Interfaces;
using Xamarin.Forms;

[assembly: Dependency(typeof(AppVersionProvider))]
namespace SolnoVio.Droid
{
    /// <summary>
    /// The installed app's version name, as Android's package manager has it from the manifest.
    /// </summary>
    public class AppVersionProvider : IAppVersionProvider
    {
        public string AppVersion
        {
            get
            {
                var context = Forms.Context;
                return context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionName;
            }
        }
    }
}
