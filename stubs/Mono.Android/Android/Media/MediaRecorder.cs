// Stand-in of android.media.MediaRecorder: a recorder bindings pass along by handle.
using System;
using Android.Runtime;

namespace Android.Media
{
    [Register("android/media/MediaRecorder", DoNotGenerateAcw = true)]
    public class MediaRecorder : Java.Lang.Object
    {
        protected MediaRecorder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
