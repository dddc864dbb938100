using System;
using Xamarin.Forms;

namespace SolnoVio.Helpers
{
    public static class ImageSourceDownloader
    {
        /// <summary>
        /// An image fetched from the web and kept in the image cache; null when the text is not an
        /// absolute address.
        /// </summary>
        public static ImageSource download(string url)
        {
            if (!Uri.TryCreate(url, UriKind.Absolute, out Uri uri))
            {
                return null;
            }
            return new UriImageSource { Uri = uri, CachingEnabled = true };
        }
    }
}
