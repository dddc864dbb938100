// Stand-in of android.net.Uri.
namespace Android.Net
{
    /// <summary>
    /// Android's Uri also has GetScheme.
    /// </summary>
    public sealed class Uri
    {
        readonly string text;

        Uri(string text) { this.text = text; }

        public static Uri Parse(string uriString) => new Uri(uriString);

        public override string ToString() => text;
    }
}
