/*
 * Holds a Message and its UpdateReason as event data, both set once in the constructor and exposed
 * read-only as P0 and P1.
 */
using System;
using Android.Runtime;

namespace Com.Twilio.Chat {
	public class MessageUpdatedEventArgs : global::System.EventArgs {

		public MessageUpdatedEventArgs (global::Com.Twilio.Chat.Message p0, global::Com.Twilio.Chat.Message.UpdateReason p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}

		global::Com.Twilio.Chat.Message p0;
		public global::Com.Twilio.Chat.Message P0 {
			get { return p0; }
		}

		global::Com.Twilio.Chat.Message.UpdateReason p1;
		public global::Com.Twilio.Chat.Message.UpdateReason P1 {
			get { return p1; }
		}
	}
}
