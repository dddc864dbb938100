/*
 * Bridges a Java stats callback to a .NET event: the constructor creates the Java peer through
 * JNI, and each OnStats call wraps the reports in StatsEventArgs and raises Handler with the
 * stored sender.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace TwilioVideo {

	[global::Android.Runtime.Register ("mono/com/twilio/video/StatsListenerImplementor")]
	internal sealed class IStatsListenerImplementor : global::Java.Lang.Object, global::TwilioVideo.IStatsListener {
		object sender;

		public IStatsListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/twilio/video/StatsListenerImplementor", "()V", global::System.Array.Empty<global::Android.Runtime.JValue> ()),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V", global::System.Array.Empty<global::Android.Runtime.JValue> ());
			this.sender = sender;
		}

		public EventHandler<StatsEventArgs> Handler;
		public void OnStats (global::System.Collections.Generic.IList<global::TwilioVideo.StatsReport> p0)
		{
			// Reading Handler into a local once keeps a concurrent unsubscribe from nulling it
			// between the check and the call.
			var __h = Handler;
			if (__h != null)
				__h (sender, new StatsEventArgs (p0));
		}

		/// <summary>
		/// True once every delegate has been removed from Handler.
		/// </summary>
		internal static bool __IsEmpty (IStatsListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
