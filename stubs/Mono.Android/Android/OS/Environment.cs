// Stand-in of android.os.Environment: the phone's shared storage, a folder "storage" in the phone
// stand-in's data folder (SOLNOVIO_DATA, else the system's temp folder).
using System.IO;

namespace Android.OS
{
    public static class Environment
    {
        public static readonly string DirectoryPictures = "Pictures";

        public static Java.IO.File GetExternalStoragePublicDirectory(string type)
        {
            var data = System.Environment.GetEnvironmentVariable("SOLNOVIO_DATA");
            return new Java.IO.File(Path.Combine(string.IsNullOrEmpty(data) ? Path.GetTempPath() : data, "storage", type));
        }
    }
}
