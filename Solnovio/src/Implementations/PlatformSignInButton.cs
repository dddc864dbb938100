/*
 * Styles a Xamarin.Forms button in one of three colour schemes chosen through ButtonStyle, and
 * setting that property repaints the button at once.
 */
using Xamarin.Forms;

namespace SolnoVio.Implementations
{    public class PlatformSignInButton : Button
    {
        public PlatformSignInButton()
        {
            BorderWidth = 1;

            // buttonStyle still holds the enum's default value at this point, so the initial
            // colours come from that value.
            ApplyStyle();
        }

        // Recolours the button for the current style; called again whenever ButtonStyle is set.
        private void ApplyStyle()
        {
            // A value that matches no case leaves the current colours unchanged.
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
                case AppleSignInButtonStyle.WhiteOutline:
                    BackgroundColor = Color.White;
                    TextColor = Color.Black;
                    BorderColor = Color.Black;
                    break;
            }
        }

        /// <summary>
        /// Backing field read by ApplyStyle; change it only through ButtonStyle so that the colours
        /// stay in step with it.
        /// </summary>
        private AppleSignInButtonStyle buttonStyle;

        public AppleSignInButtonStyle ButtonStyle
        {
            get => buttonStyle;
            set
            {
                buttonStyle = value;
                ApplyStyle();
            }
        }
    }
}
