using Android.Content;
using SolnoVio.Droid;
using SolnoVio.Implementations;
using Xamarin.Forms;

[assembly: Dependency(typeof(UriResolver))]
namespace SolnoVio.Droid
{
    /// <summary>
    /// Opens an address with the app Android picks for it (the store, the browser).
    /// </summary>
    public class UriResolver : IUriResolver
    {
        public void Open(string schemeoruri)
        {
            Forms.Context.StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(schemeoruri)));
        }
    }
}
