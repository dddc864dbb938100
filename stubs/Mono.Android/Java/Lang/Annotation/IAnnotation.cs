// Stand-in of Java.Lang.Annotation.IAnnotation: what Java annotation types bound as interfaces extend.
using Android.Runtime;

namespace Java.Lang.Annotation
{
    [Register("java/lang/annotation/Annotation", "", "")]
    public interface IAnnotation : IJavaObject
    {
    }
}
