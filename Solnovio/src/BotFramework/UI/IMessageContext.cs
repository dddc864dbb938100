/*
 * Per-message flag for the current user, plus the Xamarin.Forms cell hosting it.
 */
namespace BotFramework.UI
{
    public interface IMessageContext
    {
        bool IsFromMe { get; set; }

        Xamarin.Forms.ViewCell HostingCell { get; set; }
    }
}
