/*
 * Card view whose only setup is a black background colour.
 */
namespace BotFramework.UI;

using Xamarin.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;



public class AdaptiveCardView : CardView {
	public AdaptiveCardView() {
		this.BackgroundColor = Color.Black;
    }
}
