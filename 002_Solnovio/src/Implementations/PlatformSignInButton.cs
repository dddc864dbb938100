using Xamarin.Forms;

namespace SolnoVio.Implementations
{    public class PlatformSignInButton : Button
    {
        public PlatformSignInButton()
        {
            BorderWidth = 1;

            // The style is read once, in the constructor, while it still holds its default value,
            // so setting ButtonStyle later does not recolour the button.
            switch (ButtonStyle)
            {
                case AppleSignInButtonStyle.Black:
                    BackgroundColor = Color.Black;
                    TextColor = Color.White;
                    BorderColor = Color.Black;
                    break;
                case AppleSignInButtonStyle.White:
                    BackgroundColor = Color.White;
                    TextColor = Color.Black;
                    BorderColor = Color.White;
                    break;
                // Same as White except for the border, which becomes black so it stays visible on
                // light backgrounds.
                case AppleSignInButtonStyle.WhiteOutline:
                    BackgroundColor = Color.White;
                    TextColor = Color.Black;
                    BorderColor = Color.Black;
                    break;
            }
        }

        public AppleSignInButtonStyle ButtonStyle { get; set; }
    }
}
