using System;
using Android.Runtime;

namespace Com.Twilio.Chat {
	/// <summary>
	/// Holds the User given to onUserSubscribed; assigned only in the constructor.
	/// </summary>
	public class UserSubscribedEventArgs : global::System.EventArgs {

		public UserSubscribedEventArgs (global::Com.Twilio.Chat.User p0)
		{
			this.p0 = p0;
		}

		global::Com.Twilio.Chat.User p0;
		public global::Com.Twilio.Chat.User P0 {
			get { return p0; }
		}
	}
}
