using System;
using Android.Runtime;

namespace Com.Twilio.Chat {
	/// <summary>
	/// Holds the string given to onRemovedFromChannelNotification; assigned only in the constructor.
	/// </summary>
	public class RemovedFromChannelNotificationEventArgs : global::System.EventArgs {

		public RemovedFromChannelNotificationEventArgs (string p0)
		{
			this.p0 = p0;
		}

		string p0;
		public string P0 {
			get { return p0; }
		}
	}
}
