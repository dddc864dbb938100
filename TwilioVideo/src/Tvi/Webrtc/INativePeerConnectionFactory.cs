/*
 * Binds the Java interface NativePeerConnectionFactory. Its one method takes no arguments and
 * returns a JNI long (signature ()J), which C# receives as a plain long.
 */
using Android.Runtime;
using Android.Graphics;
using Android.Content;
using Android.Views;
using Java.Nio;
using Java.Lang;

namespace Tvi.Webrtc
{
    [global::Android.Runtime.Register("tvi/webrtc/NativePeerConnectionFactory", "", "Tvi.Webrtc.INativePeerConnectionFactoryInvoker")]
    public interface INativePeerConnectionFactory : global::Android.Runtime.IJavaObject
    {

        [global::Android.Runtime.Register("createNativePeerConnection", "()J", "GetCreateNativePeerConnectionHandler:Tvi.Webrtc.INativePeerConnectionFactoryInvoker, Solnovio.TwilioVideoBindings.Android")]
        long CreateNativePeerConnection();
    }
}
