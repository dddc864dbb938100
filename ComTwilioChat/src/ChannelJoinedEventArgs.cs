using System;
using Android.Runtime;

namespace Com.Twilio.Chat {
	/// <summary>
	/// Holds the Channel given to onChannelJoined; assigned only in the constructor.
	/// </summary>
	public class ChannelJoinedEventArgs : global::System.EventArgs {

		public ChannelJoinedEventArgs (global::Com.Twilio.Chat.Channel p0)
		{
			this.p0 = p0;
		}

		global::Com.Twilio.Chat.Channel p0;
		public global::Com.Twilio.Chat.Channel P0 {
			get { return p0; }
		}
	}
}
