/*
 * Names the app's palette as static properties. Each property builds a fresh Xamarin.Forms Color
 * from a hex string without a leading '#' on every read rather than caching it. There are two
 * groups, UIKit and UX, and a few names across them resolve to identical colors.
 */
using Xamarin.Forms;

namespace SolnoVio.Helpers
{
    public class ColorManager
    {
        public static Xamarin.Forms.Color UIKitPurple
        {
            get { return Xamarin.Forms.Color.FromHex("782abd"); }
        }
        public static Xamarin.Forms.Color UIKitAqua
        {
            get { return Xamarin.Forms.Color.FromHex("47D1CA"); }
        }
        public static Xamarin.Forms.Color UIKitWhite
        {
            get { return Xamarin.Forms.Color.FromHex("FFFFFF"); }
        }
        public static Xamarin.Forms.Color UIKitBlack
        {
            get { return Xamarin.Forms.Color.FromHex("000000"); }
        }
        public static Xamarin.Forms.Color UIKitGray
        {
            get { return Xamarin.Forms.Color.FromHex("808080"); }
        }
        public static Xamarin.Forms.Color UIKitFB
        {
            get { return Xamarin.Forms.Color.FromHex("3b5998"); }
        }
        public static Xamarin.Forms.Color UIKitSpaceGray
        {
            get { return Xamarin.Forms.Color.FromHex("5f5f5f"); }
        }
        /// <summary>
        /// The UX group starts here. Callers pick colors by property name, so renaming one breaks
        /// every code or XAML reference to it.
        /// </summary>
        public static Xamarin.Forms.Color UXPurple
        {
            get { return Xamarin.Forms.Color.FromHex("6A2BDA"); }
        }
        public static Xamarin.Forms.Color UXBlueStrong
        {
            get { return Xamarin.Forms.Color.FromHex("002CAA"); }
        }
        public static Xamarin.Forms.Color UXBlueMid
        {
            get { return Xamarin.Forms.Color.FromHex("0C96C4"); }
        }
        public static Xamarin.Forms.Color UXBlueLight
        {
            // This is the same value as UIKitAqua, but changing one of them leaves the other as it
            // was.
            get { return Xamarin.Forms.Color.FromHex("47D1CA"); }
        }

        public static Xamarin.Forms.Color UXGray
        {
            get { return Xamarin.Forms.Color.FromHex("939393"); }
        }
        public static Xamarin.Forms.Color UXGrayStrong
        {
            get { return Xamarin.Forms.Color.FromHex("24242D"); }
        }
        public static Xamarin.Forms.Color UXGrayMid
        {
            get { return Xamarin.Forms.Color.FromHex("4D4D4D"); }
        }
        public static Xamarin.Forms.Color UXGrayLight
        {
            // This is the same value as UXGray. They are separate properties and must be edited
            // together to stay in sync.
            get { return Xamarin.Forms.Color.FromHex("939393"); }
        }
        public static Xamarin.Forms.Color UXPurpleMid
        {
            get { return Xamarin.Forms.Color.FromHex("8B45CC"); }
        }
        public static Xamarin.Forms.Color UXPurpleLight
        {
            get { return Xamarin.Forms.Color.FromHex("DDCBEF"); }
        }
        public static Xamarin.Forms.Color UXOrange
        {
            // Uses the framework's named Orange rather than a hex code, so its value comes from
            // Xamarin.Forms.
            get { return Xamarin.Forms.Color.Orange; }
        }
        public static Xamarin.Forms.Color UXRed
        {
            // Likewise takes Xamarin.Forms' named Red instead of a hex string.
            get { return Xamarin.Forms.Color.Red; }
        }
        public static Xamarin.Forms.Color UXBlueHome
        {
            get { return Xamarin.Forms.Color.FromHex("0D4269"); }
        }
    }
}
