/*
 * Binds a Java annotation type rather than an ordinary interface, which is why it extends
 * IAnnotation; the annotation's value element is exposed as a Value method that returns a string.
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
    [global::Android.Runtime.Register("tvi/webrtc/JNINamespace", "", "Tvi.Webrtc.IJNINamespaceInvoker")]
    public interface IJNINamespace : global::Java.Lang.Annotation.IAnnotation
    {

        [global::Android.Runtime.Register("value", "()Ljava/lang/String;", "GetValueHandler:Tvi.Webrtc.IJNINamespaceInvoker, Solnovio.TwilioVideoBindings.Android")]
        string Value();
    }
}
