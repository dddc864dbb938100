/*
 * Creates a Java renderer listener object backed by this managed class and raises its first-frame
 * and dimensions-changed callbacks as .NET events, using the sender given at construction.
 * Callbacks with no handler set do nothing.
 */
using System;
using Android.Runtime;

namespace TwilioVideo
{
	[Register("mono/com/twilio/video/VideoRenderer_ListenerImplementor")]
	sealed class IVideoRendererListenerImplementor : Java.Lang.Object, IVideoRendererListener
	{
		object sender;

		public EventHandler OnFirstFrameHandler;
		public EventHandler<FrameDimensionsChangedEventArgs> OnFrameDimensionsChangedHandler;

		public IVideoRendererListenerImplementor (object sender) : base (
			JNIEnv.StartCreateInstance ("mono/com/twilio/video/VideoRenderer_ListenerImplementor", "()V"),
			JniHandleOwnership.TransferLocalRef)
		{
			JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}

		public void OnFirstFrame ()
		{
            EventHandler handler = OnFirstFrameHandler;
            if (handler != null)
                handler (this.sender, new EventArgs ());
		}

		public void OnFrameDimensionsChanged (int p0, int p1, int p2)
		{
            // Copying the field to a local keeps a concurrent unsubscribe from nulling it between
            // the check and the call.
            EventHandler<FrameDimensionsChangedEventArgs> handler = OnFrameDimensionsChangedHandler;
            if (handler != null)
                handler (this.sender, new FrameDimensionsChangedEventArgs (p0, p1, p2));
		}

        /// <summary>
        /// Reports whether both handlers are unset; a null value throws NullReferenceException.
        /// </summary>
        internal static bool __IsEmpty (IVideoRendererListenerImplementor value)
        {
            return value.OnFirstFrameHandler == null && value.OnFrameDimensionsChangedHandler == null;
        }
	}
}
