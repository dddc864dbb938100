/*
 * Empty CardView subclass that the thumbnail content type maps to.
 */
namespace BotFramework.UI;

using Xamarin.Forms;

public class ThumbnailCardView : CardView {
	public ThumbnailCardView() {
            
    }
}
