// Stand-in of Android.Util.IAttributeSet: the XML attributes a view is inflated with.
using Android.Runtime;

namespace Android.Util
{
    [Register("android/util/AttributeSet", "", "")]
    public interface IAttributeSet : IJavaObject
    {
    }
}
