/*
 * Binds the Java interface FecControllerFactoryFactoryInterface. Its single method, CreateNative,
 * takes no arguments and returns a JNI long, which C# receives as a long.
 */
using Android.Runtime;
using Android.Graphics;
using Android.Content;
using Android.Views;
using Java.Nio;
using Java.Lang;

namespace Tvi.Webrtc
{
    [global::Android.Runtime.Register("tvi/webrtc/FecControllerFactoryFactoryInterface", "", "Tvi.Webrtc.IFecControllerFactoryFactoryInterfaceInvoker")]
    public interface IFecControllerFactoryFactoryInterface : global::Android.Runtime.IJavaObject
    {

        [global::Android.Runtime.Register("createNative", "()J", "GetCreateNativeHandler:Tvi.Webrtc.IFecControllerFactoryFactoryInterfaceInvoker, Solnovio.TwilioVideoBindings.Android")]
        long CreateNative();
    }
}
