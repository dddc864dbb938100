// Stand-in of the NuGet package Plugin.Share: hands a message to the phone's share sheet and an
// address to its browser, which the phone stand-in shows.
using System.Threading.Tasks;
using Plugin.Share.Abstractions;
using Stubs;

namespace Plugin.Share.Abstractions
{
    public class ShareMessage
    {
        public string Title { get; set; }
        public string Text { get; set; }
        public string Url { get; set; }
    }

    public enum ShareUIActivityType
    {
        AirDrop,
        PostToTencentWeibo
    }

    /// <summary>Choices for the share sheet; the excluded types are iOS-only.</summary>
    public class ShareOptions
    {
        public string ChooserTitle { get; set; }
        public ShareUIActivityType[] ExcludedUIActivityTypes { get; set; }
    }

    /// <summary>UseSafariWebViewController is iOS-only.</summary>
    public class BrowserOptions
    {
        public bool UseSafariWebViewController { get; set; }
    }
}

namespace Plugin.Share
{
    public static class CrossShare
    {
        public static ShareImplementation Current { get; } = new ShareImplementation();
    }

    public class ShareImplementation
    {
        public Task<bool> Share(ShareMessage message, ShareOptions options = null)
        {
            Phone.Show("share: " + (options?.ChooserTitle != null ? "[" + options.ChooserTitle + "] " : "")
                + message.Title + " | " + message.Text + " | " + message.Url);
            return Task.FromResult(true);
        }

        public Task<bool> OpenBrowser(string url, BrowserOptions options = null)
        {
            Phone.Show("browser: " + url);
            return Task.FromResult(true);
        }
    }
}
