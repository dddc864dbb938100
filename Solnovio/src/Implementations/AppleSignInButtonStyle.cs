/*
 * Three visual styles for a Sign in with Apple button.
 */
using Xamarin.Forms;

namespace SolnoVio.Implementations
{
    public enum AppleSignInButtonStyle
    {
        Black,
        White,
        WhiteOutline
    }
}
