/*
 * Carries a single Message as event data; the constructor stores it and P0 returns it.
 */
using System;
using Android.Runtime;

namespace Com.Twilio.Chat {
	public class MessageDeletedEventArgs : global::System.EventArgs {

		public MessageDeletedEventArgs (global::Com.Twilio.Chat.Message p0)
		{
			this.p0 = p0;
		}

		global::Com.Twilio.Chat.Message p0;
		public global::Com.Twilio.Chat.Message P0 {
			get { return p0; }
		}
	}
}
