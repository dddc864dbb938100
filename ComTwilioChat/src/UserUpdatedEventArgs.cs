using System;
using Android.Runtime;

namespace Com.Twilio.Chat {
	/// <summary>
	/// Holds the User and its UpdateReason from onUserUpdated; both are assigned only in the
	/// constructor.
	/// </summary>
	public class UserUpdatedEventArgs : global::System.EventArgs {

		public UserUpdatedEventArgs (global::Com.Twilio.Chat.User p0, global::Com.Twilio.Chat.User.UpdateReason p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}

		global::Com.Twilio.Chat.User p0;
		public global::Com.Twilio.Chat.User P0 {
			get { return p0; }
		}

		global::Com.Twilio.Chat.User.UpdateReason p1;
		public global::Com.Twilio.Chat.User.UpdateReason P1 {
			get { return p1; }
		}
	}
}
