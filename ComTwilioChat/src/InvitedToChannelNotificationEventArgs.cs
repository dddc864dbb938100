using System;
using Android.Runtime;

namespace Com.Twilio.Chat {
	/// <summary>
	/// Holds the string given to onInvitedToChannelNotification; assigned only in the constructor.
	/// </summary>
	public class InvitedToChannelNotificationEventArgs : global::System.EventArgs {

		public InvitedToChannelNotificationEventArgs (string p0)
		{
			this.p0 = p0;
		}

		string p0;
		public string P0 {
			get { return p0; }
		}
	}
}
