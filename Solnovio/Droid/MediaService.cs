using System;
using System.IO;
using SolnoVio.Droid;
using SolnoVio.Interfaces;
using Xamarin.Forms;

[assembly: Dependency(typeof(MediaService))]
namespace SolnoVio.Droid
{
    /// <summary>Saves a picture of the chat in the phone's Pictures folder, under the name given and the time.</summary>
    public class MediaService : IMediaService
    {
        public void SavePictureToDisk(string filename, byte[] imageData)
        {
            if (imageData == null)
                return;
            var pictures = Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryPictures).AbsolutePath;
            Directory.CreateDirectory(pictures);
            File.WriteAllBytes(Path.Combine(pictures, filename + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".jpg"), imageData);
        }
    }
}
