using System;
using Android.Runtime;

namespace Com.Twilio.Chat {
	/// <summary>
	/// Holds the string given to onAddedToChannelNotification; assigned only in the constructor.
	/// </summary>
	public class AddedToChannelNotificationEventArgs : global::System.EventArgs {

		public AddedToChannelNotificationEventArgs (string p0)
		{
			this.p0 = p0;
		}

		string p0;
		public string P0 {
			get { return p0; }
		}
	}
}
