/*
 * Holds a Member and its UpdateReason in an EventArgs; both are set once by the constructor and
 * exposed read-only as P0 and P1.
 */
using System;
using Android.Runtime;

namespace Com.Twilio.Chat {
	public class MemberUpdatedEventArgs : global::System.EventArgs {

		public MemberUpdatedEventArgs (global::Com.Twilio.Chat.Member p0, global::Com.Twilio.Chat.Member.UpdateReason p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}

		global::Com.Twilio.Chat.Member p0;
		public global::Com.Twilio.Chat.Member P0 {
			get { return p0; }
		}

		global::Com.Twilio.Chat.Member.UpdateReason p1;
		public global::Com.Twilio.Chat.Member.UpdateReason P1 {
			get { return p1; }
		}
	}
}
