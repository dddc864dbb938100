// Stand-in of the iOS types (Xamarin.iOS Foundation and UIKit) that the shared code names inside
// iOS-only branches, so that it compiles. On Android those branches are never reached.
namespace Foundation
{
    public class NSObject
    {
        public NSObject ValueForKey(NSString key) => null;
    }

    public class NSString : NSObject
    {
        readonly string value;

        public NSString(string value)
        {
            this.value = value;
        }

        public override string ToString() => value;
    }
}

namespace UIKit
{
    public class UIWindow
    {
        public object RootViewController => null;

        public bool ResignFirstResponder() => true;
    }

    public class UIApplication
    {
        public static UIApplication SharedApplication { get; } = new UIApplication();

        public UIWindow KeyWindow { get; } = new UIWindow();
    }
}
