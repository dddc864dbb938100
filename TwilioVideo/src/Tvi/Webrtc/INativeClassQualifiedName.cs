/*
 * Like the JNINamespace binding, this maps a Java annotation type, so it derives from IAnnotation
 * and exposes the annotation's value element as a method that returns a C# string.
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
    [global::Android.Runtime.Register("tvi/webrtc/NativeClassQualifiedName", "", "Tvi.Webrtc.INativeClassQualifiedNameInvoker")]
    public interface INativeClassQualifiedName : global::Java.Lang.Annotation.IAnnotation
    {

        [global::Android.Runtime.Register("value", "()Ljava/lang/String;", "GetValueHandler:Tvi.Webrtc.INativeClassQualifiedNameInvoker, Solnovio.TwilioVideoBindings.Android")]
        string Value();
    }
}
