// Stand-in of android.content.pm.PackageManager: what Android knows of the installed app, read
// from the manifest it was installed with (AndroidManifest.xml beside the app).
using System;
using System.IO;
using System.Xml.Linq;

namespace Android.Content.PM
{
    /// <summary>
    /// No members here, unlike Android's flags, and GetPackageInfo ignores the value.
    /// </summary>
    [Flags]
    public enum PackageInfoFlags
    {
    }

    public class PackageInfo
    {
        public string PackageName { get; set; }
        public string VersionName { get; set; }
        public int VersionCode { get; set; }
    }

    public class PackageManager
    {
        static readonly XNamespace Android = "http://schemas.android.com/apk/res/android";

        internal static XElement Manifest() => XElement.Load(Path.Combine(AppContext.BaseDirectory, "AndroidManifest.xml"));

        public virtual PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            var manifest = Manifest();
            if ((string)manifest.Attribute("package") != packageName)
                throw new NameNotFoundException(packageName);
            return new PackageInfo
            {
                PackageName = packageName,
                VersionName = (string)manifest.Attribute(Android + "versionName"),
                VersionCode = (int?)manifest.Attribute(Android + "versionCode") ?? 0,
            };
        }

        public class NameNotFoundException : Exception
        {
            public NameNotFoundException(string name) : base(name)
            {
            }
        }
    }
}
