/*
 * Wraps one Member in an EventArgs; it is set once by the constructor and read through P0.
 */
using System;
using Android.Runtime;

namespace Com.Twilio.Chat {
	public class MemberAddedEventArgs : global::System.EventArgs {

		public MemberAddedEventArgs (global::Com.Twilio.Chat.Member p0)
		{
			this.p0 = p0;
		}

		global::Com.Twilio.Chat.Member p0;
		public global::Com.Twilio.Chat.Member P0 {
			get { return p0; }
		}
	}
}
