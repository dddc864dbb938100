/*
 * Binds the nested Java interface EglBase$Context, whose only member is a getter that returns a
 * JNI long (signature ()J), surfaced as a C# long property.
 */
using Android.Runtime;
using Android.Graphics;
using Android.Content;
using Android.Views;
using Java.Nio;
using Java.Lang;

namespace Tvi.Webrtc
{
    [global::Android.Runtime.Register("tvi/webrtc/EglBase$Context", "", "Tvi.Webrtc.IEglBaseContextInvoker")]
    public interface IEglBaseContext : global::Android.Runtime.IJavaObject
    {

        long NativeEglContext
        {
            [global::Android.Runtime.Register("getNativeEglContext", "()J", "GetGetNativeEglContextHandler:Tvi.Webrtc.IEglBaseContextInvoker, Solnovio.TwilioVideoBindings.Android")]
            get;
        }
    }
}
