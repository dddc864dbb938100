/*
 * Empty CardView subclass that the sign-in content type maps to.
 */
namespace BotFramework.UI;

using Xamarin.Forms;

public class SignInCardView : CardView {
	public SignInCardView() {
            
    }
}
