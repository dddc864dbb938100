using System;
using Android.Runtime;

namespace Com.Twilio.Chat {
	/// <summary>
	/// Holds the User given to onUserUnsubscribed; assigned only in the constructor.
	/// </summary>
	public class UserUnsubscribedEventArgs : global::System.EventArgs {

		public UserUnsubscribedEventArgs (global::Com.Twilio.Chat.User p0)
		{
			this.p0 = p0;
		}

		global::Com.Twilio.Chat.User p0;
		public global::Com.Twilio.Chat.User P0 {
			get { return p0; }
		}
	}
}
