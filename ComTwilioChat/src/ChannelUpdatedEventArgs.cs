using System;
using Android.Runtime;

namespace Com.Twilio.Chat {
	/// <summary>
	/// Holds the Channel and its UpdateReason from onChannelUpdated; both are assigned only in the
	/// constructor.
	/// </summary>
	public class ChannelUpdatedEventArgs : global::System.EventArgs {

		public ChannelUpdatedEventArgs (global::Com.Twilio.Chat.Channel p0, global::Com.Twilio.Chat.Channel.UpdateReason p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}

		global::Com.Twilio.Chat.Channel p0;
		public global::Com.Twilio.Chat.Channel P0 {
			get { return p0; }
		}

		global::Com.Twilio.Chat.Channel.UpdateReason p1;
		public global::Com.Twilio.Chat.Channel.UpdateReason P1 {
			get { return p1; }
		}
	}
}
