/*
 * Wraps one Member in an EventArgs; the constructor sets it and P0 only reads it back.
 */
using System;
using Android.Runtime;

namespace Com.Twilio.Chat {
	public class MemberDeletedEventArgs : global::System.EventArgs {

		public MemberDeletedEventArgs (global::Com.Twilio.Chat.Member p0)
		{
			this.p0 = p0;
		}

		global::Com.Twilio.Chat.Member p0;
		public global::Com.Twilio.Chat.Member P0 {
			get { return p0; }
		}
	}
}
