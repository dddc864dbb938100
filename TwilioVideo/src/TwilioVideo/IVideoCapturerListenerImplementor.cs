/*
 * Creates a Java listener object backed by this managed class and turns its two callbacks into
 * .NET events, raised with the sender given at construction. A callback with no handler attached
 * does nothing.
 */
using System;
using Android.Runtime;

namespace TwilioVideo
{
	[Register("mono/com/twilio/video/VideoCapturer_ListenerImplementor")]
	sealed class IVideoCapturerListenerImplementor : Java.Lang.Object, IVideoCapturerListener
	{
		object sender;

		public EventHandler<CapturerStartedEventArgs> OnCapturerStartedHandler;
		public EventHandler<FrameCapturedEventArgs> OnFrameCapturedHandler;

		public IVideoCapturerListenerImplementor (object sender) : base (
			JNIEnv.StartCreateInstance ("mono/com/twilio/video/VideoCapturer_ListenerImplementor", "()V"),
			JniHandleOwnership.TransferLocalRef)
		{
			JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}

		public void OnCapturerStarted (bool p0)
		{
            // The handler is copied to a local first, so clearing the field between the null check
            // and the call cannot cause a NullReferenceException.
            EventHandler<CapturerStartedEventArgs> handler = OnCapturerStartedHandler;
            if (handler != null)
                handler (this.sender, new CapturerStartedEventArgs (p0));
		}

		public void OnFrameCaptured (TwilioVideo.VideoFrame p0)
		{
            EventHandler<FrameCapturedEventArgs> handler = OnFrameCapturedHandler;
            if (handler != null)
                handler (this.sender, new FrameCapturedEventArgs (p0));
		}

        /// <summary>
        /// Returns true only when neither handler is set; a null value throws.
        /// </summary>
        internal static bool __IsEmpty (IVideoCapturerListenerImplementor value)
        {
            return value.OnCapturerStartedHandler == null && value.OnFrameCapturedHandler == null;
        }
	}
}
