/*
 * Binds the Java interface tvi/webrtc/NativeLibraryLoader with one method, Load. Its signature
 * (Ljava/lang/String;)Z takes a string and returns a JNI boolean, mapped to C# bool.
 */
using System;
using Android.Runtime;
using Android.Graphics;
using Android.Content;
using Android.Views;
using Java.Nio;
using Java.Lang;

namespace Tvi.Webrtc
{
    [global::Android.Runtime.Register("tvi/webrtc/NativeLibraryLoader", "", "Tvi.Webrtc.INativeLibraryLoaderInvoker")]
    public interface INativeLibraryLoader : global::Android.Runtime.IJavaObject
    {

        [global::Android.Runtime.Register("load", "(Ljava/lang/String;)Z", "GetLoad_Ljava_lang_String_Handler:Tvi.Webrtc.INativeLibraryLoaderInvoker, Solnovio.TwilioVideoBindings.Android")]
        bool Load(string p0);
    }
}
